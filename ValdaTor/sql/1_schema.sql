-- dbtax.db: the tables and columns that the program reads and writes.
CREATE TABLE eti_form_def (
    form_id      INTEGER PRIMARY KEY,
    fiscal_year  INTEGER NOT NULL,
    form_code    VARCHAR(20) NOT NULL UNIQUE,
    form_name    VARCHAR(100),
    internal_id  INTEGER NOT NULL DEFAULT 0,
    form_title   VARCHAR(200),
    cat_id       INTEGER NOT NULL,
    form_comment TEXT,
    form_selection INTEGER NOT NULL DEFAULT 1  -- etiDataModel.formSelectionEnum: 0 必不填, 1 选填, 2 必填
);
CREATE TABLE eti_form_item (
    item_id              INTEGER PRIMARY KEY,
    item_number          VARCHAR(20)  NOT NULL DEFAULT '',
    form_id              INTEGER      NOT NULL,
    item_desc            CHAR(255)    NOT NULL DEFAULT '',
    desc_form_col        INTEGER      NOT NULL DEFAULT 0,
    desc_form_row        INTEGER      NOT NULL DEFAULT 0,
    desc_form_sub_col    INTEGER      NULL,
    desc_form_sub_header VARCHAR(100) NULL,
    item_data_type       VARCHAR(20)  NOT NULL DEFAULT '',
    value_flag           BIT          NOT NULL DEFAULT 0,
    value_form_col       INTEGER      NOT NULL DEFAULT 0,
    value_form_row       INTEGER      NOT NULL DEFAULT 0,
    input_flag           BIT          NOT NULL DEFAULT 0,
    equation_falg        BIT          NOT NULL DEFAULT 0
);
CREATE INDEX ix_eti_form_item_form ON eti_form_item(form_id);
CREATE TABLE eti_form_instruction (
    instruction_id   INTEGER PRIMARY KEY,
    item_id          INTEGER NOT NULL,
    instruction_desc TEXT,
    province_id      INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE eti_user_dataset (
    dataset_id    INTEGER PRIMARY KEY,
    fiscal_year   INTEGER NOT NULL,
    tax_number    VARCHAR(50),
    tax_id        VARCHAR(50),
    taxpayer_name VARCHAR(200)
);
CREATE TABLE eti_user_data_entry (
    entry_id      INTEGER PRIMARY KEY,
    dataset_id    INTEGER NOT NULL,
    item_id       INTEGER NOT NULL,
    item_value    TEXT,
    retrieve_type INTEGER NOT NULL DEFAULT 1
);
CREATE INDEX ix_eti_user_data_entry_key ON eti_user_data_entry(dataset_id, item_id, retrieve_type);
CREATE TABLE eti_user_data_entry_sup (
    entry_id       INTEGER PRIMARY KEY,
    dataset_id     INTEGER NOT NULL,
    item_id        INTEGER NOT NULL,
    form_id        INTEGER NOT NULL,
    column_id      INTEGER NOT NULL,
    row_id         INTEGER NOT NULL,
    entry_value    TEXT,
    retrieval_type INTEGER NOT NULL DEFAULT 1
);
CREATE TABLE eti_data_assist (
    id         INTEGER PRIMARY KEY,
    dataset_id INTEGER NOT NULL,
    no         VARCHAR(20),
    project    VARCHAR(200),
    accrual    NUMERIC
);
-- export (Excel/XML): report categories (shared with the data model), the XML section map
CREATE TABLE eti_form_category (
    cat_id      INTEGER PRIMARY KEY,
    cat_code    VARCHAR(20),
    cat_name    VARCHAR(100) NOT NULL,
    cat_order   INTEGER NOT NULL DEFAULT 0,
    fiscal_year INTEGER NOT NULL DEFAULT 0,
    form_desc   TEXT
);
CREATE TABLE eti_xml_column_map (
    corres_cat_name VARCHAR(100) PRIMARY KEY,
    column_list     TEXT NOT NULL,
    form_code       VARCHAR(20) NOT NULL,
    section_order   INTEGER NOT NULL,
    row_from        INTEGER,
    row_to          INTEGER
);
-- Data model (etiDataModel): form selection per dataset, memo rows, item guides.
CREATE TABLE eti_user_form_valid (
    dataset_id INTEGER NOT NULL,
    form_id    INTEGER NOT NULL,
    form_valid INTEGER NOT NULL
);
CREATE TABLE eti_user_item_memo (
    memo_id    INTEGER PRIMARY KEY,
    item_id    INTEGER NOT NULL,
    dataset_id INTEGER NOT NULL,
    data_type  INTEGER NOT NULL DEFAULT 1,
    line_no    INTEGER NOT NULL DEFAULT 1,
    book_date  VARCHAR(20),
    pz_type    VARCHAR(20),
    brief      VARCHAR(200),
    amount     VARCHAR(30),
    remark     VARCHAR(200)
);
CREATE TABLE eti_form_item_guide (
    guide_id   INTEGER PRIMARY KEY,
    item_id    INTEGER NOT NULL,
    guide_desc TEXT
);
-- Supporting documents (FormSuoDeShui, FormUpload): the folders' required documents, and the files per dataset.
CREATE TABLE eti_file_subcat (
    folder_no    VARCHAR(20) NOT NULL,
    folder_name  VARCHAR(100),
    subcat_code  VARCHAR(100) NOT NULL,
    model_status VARCHAR(1) NOT NULL DEFAULT '0'
);
CREATE TABLE eti_user_file (
    id          INTEGER PRIMARY KEY,
    dataset_id  INTEGER NOT NULL,
    folder_no   VARCHAR(20) NOT NULL,
    subcat_code VARCHAR(200),
    file_desc   VARCHAR(200),
    file_name   VARCHAR(200),
    file_path   VARCHAR(400) NOT NULL DEFAULT '',
    file_time   VARCHAR(30),
    file_size   VARCHAR(20),
    is_deleted  INTEGER NOT NULL DEFAULT 0
);
-- start (PanelDataImport): tax-risk rules run by EvalDecisionDAL.evalDecision; bit1-bit3 are the messages, "$" takes the months; form_code opens in FormPreview
CREATE TABLE eti_eval_rule (
    eval_id   INTEGER PRIMARY KEY,
    form_code VARCHAR(20),
    bit1      TEXT NOT NULL,
    bit2      TEXT,
    bit3      TEXT
);
-- Access import (jet): account-to-form-cell mapping read by ExcelDatatable.GetCorresData, first 13 columns positional.
CREATE TABLE eti_kmdy_corres (
    ybzkmbm VARCHAR(20),
    xbzkmbm VARCHAR(20),
    bzkmmc  VARCHAR(100),
    qj      VARCHAR(20),
    jdfx    VARCHAR(4),
    jc      VARCHAR(4),
    sfkmbm  VARCHAR(20),
    sfkmmc  VARCHAR(100),
    sbbhmc  VARCHAR(100),
    hc      VARCHAR(10),
    lc      VARCHAR(10),
    real_xy VARCHAR(20),
    "desc"  TEXT,
    id      INTEGER PRIMARY KEY
);
