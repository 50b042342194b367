/*
 * Plain data holder for one uploaded-file record, passed to UserFileDAL's insert and update. Every
 * property is a string except DatasetId.
 */
namespace ValdaTor.FileManager
{
    /// <summary>
    /// 上传资料的文件信息（eti_user_file 的一行）
    /// </summary>
    public class UserFile
    {
        public string FileDesc { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string FileTime { get; set; }
        //文件大小(KB)
        public string FileSize { get; set; }
        public string FolderNo { get; set; }
        public int DatasetId { get; set; }
    }
}
