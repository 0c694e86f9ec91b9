/*
 * Adds to the partial Form1 a nested static class holding one public flag that any code can read
 * or set without creating an instance.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms.DataVisualization.Charting;

namespace ftopsis
{
    public partial class Form1 : Form
    {
        //=========================================================================
        //=========================================================================
        public static class azmayeshi_class

        {
            /// <summary>
            /// Starts as true; because the field is static and not readonly, a single assignment
            /// anywhere changes the value seen by all code in the process.
            /// </summary>
            public static bool azmayeshi = true;
        }
        //=========================================================================
        //=========================================================================
    }
}
