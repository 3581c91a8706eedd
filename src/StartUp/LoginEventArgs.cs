using System;

namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    /// Tells the launcher whether the user may proceed.
    /// </summary>
    public class LoginEventArgs : EventArgs
    {
        public bool Proceed { get; }

        public LoginEventArgs(bool aProceed)
        {
            Proceed = aProceed;
        }
    }
}
