namespace IxviRa
{
    using System.Windows.Forms;
    using IxviRa;


    #region proxy

    /// <summary>
    ///     Provides a proxy class to the actual <c>SplashScreenForm</c>
    ///     class. This proxy class will only instantiate the real thing
    ///     if it's actually shown.
    /// </summary>

    public static class SplashScreen
    {
        static SplashScreenForm sf;

        /// <summary>
        ///     Shows the splash screen before the main form loads.
        /// </summary>
        ///

        public static void ShowSplashScreen()
        {
            // Later calls while a form exists do nothing.
            if (sf == null)
            {
                sf = new SplashScreenForm();
                sf.ShowSplashScreen();
            }
        }

        /// <summary>
        ///     Waits until the splash animation has run through, then closes the splash screen.
        /// </summary>

        public static void CloseSplashScreen()
        {
            // Blocks until the form's m_iStep exceeds 18, so the animation runs through; if it
            // never does, this call never returns.
            if (sf != null)
            {
                while (sf.m_iStep <= 18) ;
                sf.CloseSplashScreen();
                // Cleared so a later show creates a new form and status updates become no-ops.
                sf = null;
            }
        }

        public static void UdpateStatusText(string Text)
        {
            if (sf != null)
            {
                sf.UdpateStatusText(Text);
            }
        }

         public static void UdpateStatusTextWithStatus(string Text , TypeOfMessage tom)
        {
            if (sf != null)
            {
                sf.UdpateStatusTextWithStatus(Text, tom);
            }
        }
    }
    #endregion proxy
}
