using Forms;
using System.Resources;
using System.Windows.Forms;
using Sytatia;

namespace Forms
{
}
