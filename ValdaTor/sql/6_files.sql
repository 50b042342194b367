-- Supporting-document folders and their required documents; model_status: '0' no template, '1' .doc, '2' .xls
-- (templates in ValdaTor/Sources/template/<folder_no>/<subcat_code>.doc|.xls). 'BC' folders have no templates.
INSERT INTO eti_file_subcat (folder_no, folder_name, subcat_code, model_status) VALUES
 ('SDS01', '财务会计报告', '资产负债表', '2'),
 ('SDS01', '财务会计报告', '利润表', '2'),
 ('SDS02', '税收优惠备案资料', '优惠事项备案表', '1'),
 ('SDS02', '税收优惠备案资料', '其他证明资料', '0'),
 ('BC01', '补充资料', '补充说明', '0');
