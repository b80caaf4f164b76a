namespace Torrenex
{
    public class CoreDLLName
    {
        /// <summary>
        /// Same text as Account.TORRENEXCoreDLL. A rename must update both constants.
        /// </summary>
        public const string TORRENEXCoreDLL = "scxcore";
    }
}
