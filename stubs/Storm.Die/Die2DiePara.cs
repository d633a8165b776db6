// Stand-in for the maker's Storm.Die.Die2DiePara: the die-to-die comparison parameters handed to the core.
namespace Storm.Die
{
    public partial class Die2DiePara
    {
        public int m_die_factor;
        public double m_die_thrd;
        public int m_overlay_height;
        public int m_overlay_width;
        public int m_small_die_height;
        public int m_small_die_width;
        public double m_filter_kernel_factor;
        public int m_filter_batch_num;
        public int m_width;
        public int m_height;
        public int m_org_img_width;
        public int m_background_gray;
        public float m_pixelSizeX;
        public float m_pixelSizeY;
        public double m_Defect_resolution;
        public int m_strip_count4die;
        public int m_strip_count;
        public int m_Lighting_mode;
        public int m_isColor;
        public float m_min_part4die;
        public float m_ratio4Lens;
    }
}
