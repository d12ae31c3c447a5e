/*
 * Tests login and logout through AppContext on a throwaway BusinessDatabase: login by name without
 * a password, falling back to the default user on logout, checking passwords stored either as
 * ciphertext under Consts.Key or as the hash written at login, and refusing system accounts.
 */
using System;
using System.Linq;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model.Data;
using Xunit;
using ZallaDor.Framework.Common.Extensions;
using static BrireDex.Business.Consts;

namespace BrireDex.Tests.Business
{
    [Collection("DataDirectory")]
    public class UserTests
    {
        /// <summary>
        /// Stores the password exactly as given, so callers pass "" for none or ciphertext as older
        /// versions stored it; SaveChanges makes the row visible to LoginUser.
        /// </summary>
        static User AddUser(string login, string password, bool isSystem = false)
        {
            var user = new User { Id = Guid.NewGuid(), UserName = login, Login = login, Password = password, IsSystem = isSystem };
            AppContext.DataContext.Users.Add(user);
            AppContext.DataContext.SaveChanges();
            return user;
        }

        [Fact]
        public void UserLogsInByLoginWithoutPasswordAndLogsOutToTheDefaultUser()
        {
            using (new BusinessDatabase())
            {
                AddUser("novak", "");
                // Before any login the current user is the default account and does not count as
                // logged in.
                Assert.Equal(Data.DefaultUserId, User.Current.Id);
                Assert.False(AppContext.Current.IsUserLogged);

                // "NOVAK" finds "novak", so the login lookup ignores case; a null password passes
                // for an empty stored one.
                User user = AppContext.Current.LoginUser("NOVAK", null);

                Assert.Equal("novak", user.Login);
                Assert.Same(user, User.Current);
                Assert.Same(user, AppContext.Current.CurrentUser);
                Assert.True(AppContext.Current.IsUserLogged);
                Assert.True(User.IsLogged);
                // Only novak is counted, not the system row or the default user.
                Assert.Equal(1, User.UsersCount());

                AppContext.Current.LogoutUser();

                Assert.Equal(Data.DefaultUserId, User.Current.Id);
                Assert.False(AppContext.Current.IsUserLogged);
            }
        }

        [Fact]
        public void PasswordIsCheckedAndSystemAccountsAreRefused()
        {
            using (var database = new BusinessDatabase())
            {
                AddUser("novak", "");
                AddUser("dvorak", "tajne".Encrypt(Key));

                // A wrong password returns null rather than throwing.
                Assert.Null(AppContext.Current.LoginUser("dvorak", "jine"));
                Assert.Equal("dvorak", AppContext.Current.LoginUser("dvorak", "tajne").Login);
                AppContext.Current.LogoutUser();

                // the password stored as ciphertext is replaced by a salted hash at the login
                database.NewContext();
                Assert.NotEqual("tajne".Encrypt(Key), AppContext.DataContext.Users.Single(item => item.Login == "dvorak").Password);
                Assert.Null(AppContext.Current.LoginUser("dvorak", "jine"));
                Assert.Equal("dvorak", AppContext.Current.LoginUser("dvorak", "tajne").Login);
                AppContext.Current.LogoutUser();

                AddUser("servis", "", isSystem: true);

                // novak has an empty password, so any non-empty one is refused.
                Assert.Null(AppContext.Current.LoginUser("novak", "heslo"));
                // An IsSystem account is refused even with its correct empty password, as is the
                // "#system" row.
                Assert.Null(AppContext.Current.LoginUser("servis", ""));
                Assert.Null(AppContext.Current.LoginUser("#system", ""));
                Assert.Equal(Data.DefaultUserId, User.Current.Id);
            }
        }
    }
}
