using System.Windows.Forms;
using ATL;
