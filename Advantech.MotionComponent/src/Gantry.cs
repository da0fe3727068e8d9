using System.Data.SqlClient;
using Advantech.Motion;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace Advantech.MotionComponent
{
}
