/*
 * Holds the four text settings that BLL.t_Config.GetModel reads from one t_Config row, each a
 * plain property over a private field with no checks.
 */
namespace Maticsoft.Model
{
    /// <summary>
    /// 实体类t_Config
    /// </summary>
    public class t_Config
    {
        /// <summary>
        /// These fields stay null until set; GetModel sets all four, using empty text for NULL
        /// columns.
        /// </summary>
        private string _aboutus;
        private string _linkus;
        private string _blackimg;
        private string _skin;

        /// <summary>
        /// 关于我们标题
        /// </summary>
        public string AboutUs
        {
            set { _aboutus = value; }
            get { return _aboutus; }
        }
        /// <summary>
        /// 联系我们标题
        /// </summary>
        public string LinkUs
        {
            set { _linkus = value; }
            get { return _linkus; }
        }
        /// <summary>
        /// 黑间皮肤图片
        /// </summary>
        public string BlackImg
        {
            set { _blackimg = value; }
            get { return _blackimg; }
        }
        /// <summary>
        /// 当前皮肤
        /// </summary>
        public string Skin
        {
            set { _skin = value; }
            get { return _skin; }
        }
    }
}
