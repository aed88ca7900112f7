using ClassLibraryBlockPropertyLib;
using Forms;
using Hutudu50;
using System.Resources;
using System.Windows.Forms;
using Sytatia;

namespace Forms
{
}
