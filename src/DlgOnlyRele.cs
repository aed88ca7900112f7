using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Sytatia
{
}
