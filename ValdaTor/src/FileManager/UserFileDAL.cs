/*
 * Reads and writes file records in eti_user_file on a connection the caller has opened. Every
 * statement goes through the private Command helper with bound parameters. QueryHasFinish2 seeds
 * the required rows for a dataset and folder once, then lists the rows not marked deleted. The
 * other methods add a supplementary row, overwrite a row's file fields, soft-delete a row, clear a
 * required row back to empty, or read a template type.
 */
using System.Data;
using System.Data.SQLite;

namespace ValdaTor.FileManager
{
    /// <summary>
    /// 上传资料表 eti_user_file。每个方法都在调用者已打开的连接上执行。
    /// 每个数据集在每个文件夹下先有 eti_file_subcat 列出的必备资料行，补充资料另加行。
    /// </summary>
    public class UserFileDAL
    {
        /// <summary>
        /// 查询文件夹下的资料；该数据集第一次打开此文件夹时，先按 eti_file_subcat 生成必备资料行
        /// </summary>
        public DataTable QueryHasFinish2(SQLiteConnection con, string folderNo, int datasetId)
        {
            // The seeding insert and the listing select run as one batch. The NOT EXISTS guard
            // looks at every row for this dataset and folder, deleted ones included, so seeding
            // happens only the first time.
            SQLiteCommand cmd = Command(con, "insert into eti_user_file(dataset_id,folder_no,subcat_code) select @datasetId,folder_no,subcat_code from eti_file_subcat"
                + " where folder_no=@folderNo and not exists(select 1 from eti_user_file where dataset_id=@datasetId and folder_no=@folderNo);"
                + "select id,subcat_code,file_name,file_time,file_size,file_path from eti_user_file where dataset_id=@datasetId and folder_no=@folderNo and is_deleted=0 order by id",
                "@folderNo", folderNo, "@datasetId", datasetId);
            DataTable dt = new DataTable();
            new SQLiteDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>
        /// 插入补充资料：文件内容(subcat_code)即文件描述
        /// </summary>
        public void InsertData(SQLiteConnection con, UserFile data)
        {
            // @fileDesc is bound once and used for both subcat_code and file_desc, so a
            // supplementary row's content code is its description.
            Command(con, "insert into eti_user_file(dataset_id,folder_no,subcat_code,file_desc,file_name,file_path,file_time,file_size) values(@datasetId,@folderNo,@fileDesc,@fileDesc,@fileName,@filePath,@fileTime,@fileSize)",
                "@datasetId", data.DatasetId, "@folderNo", data.FolderNo, "@fileDesc", data.FileDesc, "@fileName", data.FileName,
                "@filePath", data.FilePath, "@fileTime", data.FileTime, "@fileSize", data.FileSize).ExecuteNonQuery();
        }

        /// <summary>
        /// 把文件信息写入已有的一行（数据集、文件夹和文件内容不变）
        /// </summary>
        public void UpdateData(SQLiteConnection con, UserFile data, int fileId)
        {
            // An id that matches no row changes nothing and raises no error.
            Command(con, "update eti_user_file set file_desc=@fileDesc,file_name=@fileName,file_path=@filePath,file_time=@fileTime,file_size=@fileSize where id=@id",
                "@fileDesc", data.FileDesc, "@fileName", data.FileName, "@filePath", data.FilePath,
                "@fileTime", data.FileTime, "@fileSize", data.FileSize, "@id", fileId).ExecuteNonQuery();
        }

        /// <summary>
        /// 标记删除（补充资料行）
        /// </summary>
        public void DeleteData(SQLiteConnection con, int fileId)
        {
            // The row stays in the table with is_deleted=1. QueryHasFinish2 then stops listing it,
            // but its seeding guard still counts it.
            Command(con, "update eti_user_file set is_deleted=1 where id=@id", "@id", fileId).ExecuteNonQuery();
        }

        /// <summary>
        /// 清除必备资料行的文件信息，恢复为原始的未上传状态
        /// </summary>
        public void DeleteOrinData(SQLiteConnection con, int fileId)
        {
            // file_path becomes an empty string while the other file fields become null.
            // is_deleted is not touched.
            Command(con, "update eti_user_file set file_desc=null,file_name=null,file_path='',file_time=null,file_size=null where id=@id", "@id", fileId).ExecuteNonQuery();
        }

        /// <summary>
        /// 模板类型："0" 无模板，"1" word(.doc)，"2" excel(.xls)；不在必备资料中的按 "0"
        /// </summary>
        public string QueryModelStatus(SQLiteConnection con, string subcatCode, string folderNo)
        {
            object status = Command(con, "select model_status from eti_file_subcat where subcat_code=@subcatCode and folder_no=@folderNo",
                "@subcatCode", subcatCode, "@folderNo", folderNo).ExecuteScalar();
            // ExecuteScalar returns null when no row matches, and that case maps to "0".
            return status == null ? "0" : status.ToString();
        }

        /// <summary>
        /// nameValues holds alternating name and value entries: index 0 is a name, index 1 its
        /// value, and so on. An odd count throws when the missing value is read.
        /// </summary>
        private static SQLiteCommand Command(SQLiteConnection con, string sql, params object[] nameValues)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, con);
            for (int i = 0; i < nameValues.Length; i += 2)
                cmd.Parameters.Add(new SQLiteParameter((string)nameValues[i], nameValues[i + 1]));
            return cmd;
        }
    }
}
