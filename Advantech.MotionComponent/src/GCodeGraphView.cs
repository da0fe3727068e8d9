// The path view a GMSystem draws into: a PathGraphView that holds the device GMSystem.Open hands
// it (and GMSystem.Close takes back).
namespace Advantech.MotionComponent
{
    public class GCodeGraphView : PathGraphView
    {
        private MotionDevice m_MotionDevice;

        [System.ComponentModel.Browsable(false)]
        public MotionDevice MotionDevice
        {
            get { return m_MotionDevice; }
            set { m_MotionDevice = value; }
        }

        public GCodeGraphView()
        {
            myPane.Title.Text = "G-Code Path";
        }
    }
}
