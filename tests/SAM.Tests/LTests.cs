namespace SAM.Tests;

/// <summary>Area L: OJT, p14 assessment and rt (refresher training) screens.</summary>
public class LTests
{
    [Fact]
    public void TrainerSeesSessionsAndASessionsClaims()
    {
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, "OJT Trainer");
        Assert.Contains("OJT Class 12001", html);
        site.PostBack("dgv_OJTSession", "Claim$0");
        Assert.Contains("OJT-CLM-12001", site.Html);
        Assert.Contains("OJT-CLM-12002", site.Html);
        Assert.Contains("2 Claims", site.Html);
    }
}
