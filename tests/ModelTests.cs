/*
 * Runs Validator.Validate, which returns the names of failing properties, over the Settings, User
 * and UserGroup form models. Also checks the Yes or No text the models show for their Boolean
 * flags.
 */
using Fadd.Validation;
using Taldeto.Proxy.WebServer.Models;
using Xunit;

public class ModelTests
{
    private static Settings ValidSettings()
    {
        Settings settings = new Settings();
        settings.WebServerPort = 8081;
        settings.HttpProxyPort = 8080;
        settings.HttpsProxyPort = 65535;
        settings.MaximumConnections = 250;
        settings.HourOfTheDayToPerformUpdates = 23;
        return settings;
    }

    private static User ValidUser()
    {
        User user = new User();
        user.UserName = "jdoe";
        user.Password = "secret";
        user.Password2 = "secret";
        return user;
    }

    [Fact]
    public void SettingsRanges()
    {
        Assert.Empty(Validator.Validate(ValidSettings()));
        // A new Settings holds zeros. The three ports and MaximumConnections fail because zero is
        // below their ranges, while HourOfTheDayToPerformUpdates passes, so hour 0 is allowed.
        Assert.Equal(new[] { "WebServerPort", "HttpProxyPort", "HttpsProxyPort", "MaximumConnections" },
            Validator.Validate(new Settings()));

        // Each value is one past the highest value ValidSettings accepts (65535, 250, 23).
        // DatabaseCacheSizeInK of -1 is expected to pass, so only three names fail.
        Settings settings = ValidSettings();
        settings.WebServerPort = 65536;
        settings.MaximumConnections = 251;
        settings.HourOfTheDayToPerformUpdates = 24;
        settings.DatabaseCacheSizeInK = -1;
        Assert.Equal(new[] { "WebServerPort", "MaximumConnections", "HourOfTheDayToPerformUpdates" },
            Validator.Validate(settings));
    }

    [Fact]
    public void UserRequiredFields()
    {
        Assert.Empty(Validator.Validate(ValidUser()));
        // UserName and Password stay null and fail the required rule. Password2 fails too, because
        // an empty string counts as missing.
        User user = new User();
        user.Password2 = "";
        Assert.Equal(new[] { "UserName", "Password", "Password2" }, Validator.Validate(user));
    }

    [Fact]
    public void UserNameRules()
    {
        User user = ValidUser();
        user.Name = "J. Doe, 2nd";
        Assert.Empty(Validator.Validate(user));
        // A '<' breaks the letters-and-digits rule for Name, and 513 characters lies outside
        // UserName's length range.
        user.Name = "J<Doe";
        user.UserName = new string('a', 513);
        Assert.Equal(new[] { "UserName", "Name" }, Validator.Validate(user));
    }

    [Fact]
    public void UserAdministratorText()
    {
        User user = ValidUser();
        Assert.Equal("No", user.AdministratorText);
        user.Administrator = true;
        Assert.Equal("Yes", user.AdministratorText);
    }

    [Fact]
    public void UserGroupNameAndIsOpenText()
    {
        UserGroup group = new UserGroup();
        // Commas, spaces, digits and periods are accepted in a group name; '<' is not.
        group.Name = "Staff, 2nd floor.";
        Assert.Empty(Validator.Validate(group));
        Assert.Equal("No", group.IsOpenText);
        group.Name = "Staff<";
        group.IsOpen = true;
        Assert.Equal(new[] { "Name" }, Validator.Validate(group));
        Assert.Equal("Yes", group.IsOpenText);
    }
}
