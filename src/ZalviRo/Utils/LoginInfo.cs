namespace ZalviRo.Utils
{
    /// <summary>
    /// Who is logged in. The program has no login, so UserId stays 0.
    /// </summary>
    public static class LoginInfo
    {
        public static int UserId = 0;
    }
}
