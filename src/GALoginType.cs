/// <summary>
/// Names three login event strings as compile-time constants.
/// </summary>
public class GALoginType
{
    public const string Login = "login";
    public const string Logout = "logout";
    public const string Register = "register";
}
