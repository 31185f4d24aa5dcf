/*
 * Checks font lookup: a family found in the fonts folder gives its file path, and an unknown
 * family falls back to the simhei path.
 */
namespace orange.tests;

public class StoreTests
{
    [Fact]
    public void GetFontFindsAFamilyInTheFontsFolderElseSimhei()
    {
        // "C:/Windows/Fonts/" is a folder under the working directory here.
        var fonts = Directory.CreateDirectory("C:/Windows/Fonts/").FullName;
        // The copy gives the lookup one known family, and overwriting keeps reruns working.
        File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", Path.Combine(fonts, "DejaVuSans.ttf"), true);

        Assert.Equal(Path.Combine(fonts, "DejaVuSans.ttf"), Store.Instance.GetFont("DejaVu Sans"));
        Assert.Equal("C:/Windows/Fonts/simhei.ttf", Store.Instance.GetFont("No Such Family"));
    }
}
