using System.Data.SqlClient;
using System.Windows.Forms;
using Advantech.Motion;
using System.Net.NetworkInformation;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using System.CodeDom;

namespace Advantech.MotionComponent
{
}
