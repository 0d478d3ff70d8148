// Stand-in for System.DirectoryServices.AccountManagement.UserPrincipal (absent under Mono): the
// logged-on user. There is no directory here, so the account has no e-mail address set.
namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal
    {
        /// <summary>The user that runs this process.</summary>
        public static UserPrincipal Current => new UserPrincipal();

        /// <summary>The account's e-mail address; null when none is set.</summary>
        public string EmailAddress { get; set; }
    }
}
