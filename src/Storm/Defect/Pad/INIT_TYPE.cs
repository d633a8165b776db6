namespace Storm.Defect
{
    namespace Pad
    {
        /// <summary>
        /// How a pad view is opened: 0 for normal viewing, 1 for point repair.
        /// </summary>
        public enum INIT_TYPE
        {
            /// <summary>
            /// 正常查看
            /// </summary>
            Init_Normal = 0,
            /// <summary>
            /// 点修补查看
            /// </summary>
            Init_Mgr = 1
        }
    }
}
