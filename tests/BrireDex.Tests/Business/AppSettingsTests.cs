/*
 * Two tests check per-user settings on a database made by BusinessDatabase. A value saved while a
 * user is logged in overrides the system default for that user only. It is read back after the
 * data context is dropped, is hidden again on logout, and returns on the next login. A change not
 * saved before logout never reaches the user's stored settings.
 */
using System;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model.Data;
using Xunit;

namespace BrireDex.Tests.Business
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, never in parallel with the other
    /// classes of the "DataDirectory" collection.
    /// </summary>
    [Collection("DataDirectory")]
    public class AppSettingsTests
    {
        [Fact]
        public void SettingWrittenForUserOverridesSystemValueAndSurvivesNewContext()
        {
            using (var database = new BusinessDatabase())
            {
                // The user is saved before LoginUser, so that the login finds it by its login name
                // and empty password.
                AppContext.DataContext.Users.Add(new User { Id = Guid.NewGuid(), UserName = "Jan Novák", Login = "novak", Password = "", IsSystem = false });
                AppContext.DataContext.SaveChanges();
                AppContext.Current.LoginUser("novak", "");
                AppSettings settings = AppContext.Current.AppSettings;
                // 10 is the system default, which GetDefaultValue confirms further down as the
                // stored text "10".
                Assert.Equal(10, settings.WatchTimeout);

                settings.WatchTimeout = 25;
                settings.SaveData();
                // Dropping the context and reloading makes 25 come from the database, not from the
                // settings object in memory.
                database.NewContext();
                settings.Reload();

                Assert.Equal(25, settings.WatchTimeout);
                Assert.Equal("10", settings.GetDefaultValue("WatchTimeout"));

                AppContext.Current.LogoutUser();
                // With nobody logged in, the user's override no longer applies.
                Assert.Equal(10, settings.WatchTimeout);

                AppContext.Current.LoginUser("novak", "");
                Assert.Equal(25, settings.WatchTimeout);
                // RestoreDefaultSetting drops the user's own value, so the default 10 shows
                // through while still logged in.
                settings.RestoreDefaultSetting("WatchTimeout");
                Assert.Equal(10, settings.WatchTimeout);
            }
        }

        [Fact]
        public void ChangeNotSavedBeforeLogoutIsDiscardedAndStoredUserSettingsStay()
        {
            using (var database = new BusinessDatabase())
            {
                PvsMessageProcessorTests.LoginUser();
                AppSettings settings = AppContext.Current.AppSettings;
                settings.WatchTimeout = 25;
                settings.SaveData();
                // The current value is kept so that the test does not depend on what the default
                // is.
                int refreshTimeout = settings.RefreshTimeout;

                settings.RefreshTimeout = refreshTimeout + 1;
                // The change is made while logged in, but SaveData only runs after logout, so it
                // must not be stored.
                AppContext.Current.LogoutUser();
                settings.SaveData();
                database.NewContext();
                AppContext.Current.LoginUser("tester", "");

                Assert.Equal(refreshTimeout, settings.RefreshTimeout);
                Assert.Equal(25, settings.WatchTimeout);
            }
        }
    }
}
