/*
 * Program entry point: passes the command-line arguments to the base startup routine, naming this
 * class and the ISDB-T main form.
 */
#region

using Agilent.SA.Types;
using Agilent.SA.InstInterfaces;
using System;
using System.Windows.Forms;
using System.Resources;

#endregion

namespace Agilent.SA.ISDBT
{
    internal class ISDBTApplicationMain : Agilent.Sa.SystemBase.ApplicationMainBase
    {

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        private static void Main(String[] args)
        {
            DoMain<ISDBTApplicationMain, ISDBTMainForm>(args);   
        }
    }
}
