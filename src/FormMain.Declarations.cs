/*
 * Holds the main form's shared text and numeric constants and declares a callback type with two
 * untyped arguments.
 */
namespace IxviRa
{
    using System.ServiceProcess;
    using System.Windows.Forms;
    using Ralmerio.CompOPC;

    public partial class FormMain : Form
    {
        private static string DEMO_STR = "[ -- Trial -- ] ";
        private static readonly int IMAGE_OPC_MainICO = 3;

        /// <summary>
        /// Both parameters are typed as object, so any handler must cast them itself.
        /// </summary>
        public delegate void UpdateEvent_EventHandler(object subscriptionHandle, object args);
    }
}
