namespace ValdaTor
{
    /// <summary>
    /// 加载数据时的等待窗体（SplashScreenManager 显示），标题与说明由调用方设置
    /// </summary>
    public class waitFormLoadUserData : DevExpress.XtraWaitForm.WaitForm
    {
    }
}

namespace ValdaTor.Forms
{
    /// <summary>
    /// 同一等待窗体，FormSelEndPanelUC 的设计器以此名称引用
    /// </summary>
    public class waitFormLoadUserData : ValdaTor.waitFormLoadUserData
    {
    }
}
