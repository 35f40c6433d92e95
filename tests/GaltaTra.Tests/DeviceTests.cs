using System.Reflection;
using GaltaTra.Core;
using GaltaTra.Devices.LicensePlateRecognition;
using GaltaTra.Devices.Scans.Eloam;
using GaltaTra.Devices.Video;
using static GaltaTra.Tests.FormSupport;

namespace GaltaTra.Tests;

/// <summary>
/// The device services over the SDK stand-ins of stubs/devices, loaded through App.config's dllmaps.
/// The view's window makes the test thread a UI thread, whose queue runs the services' continuations:
/// the tests pump it while they wait, as the program's message loop does.
/// </summary>
public class DeviceTests : InTempFolder
{
    private readonly Panel _view = new();

    public DeviceTests() : base(false) { }

    public override void Dispose()
    {
        _view.Dispose();
        base.Dispose();
    }

    private static void AssertPicture(string path)
    {
        Assert.True(File.Exists(path));
        using var image = Image.FromFile(path);
        Assert.True(image.Width > 0);
    }

    /// <summary>
    /// Plays into a window and captures as UCVideo does; TP-Link's preview starts only at the end of
    /// its callback chain, so the capture is retried until then.
    /// </summary>
    private static string PlayAndCapture(IVideoService service, VideoOptions options, IntPtr window)
    {
        Pump(service.RealPlayAsync(options, window));
        var path = LorlenoUtils.GenerateImagePath();
        for (var i = 0; i < 50 && !Pump(service.CapturePictureAsync(options, path)); i++)
        {
            Thread.Sleep(100);
        }
        return path;
    }

    [Theory]
    [InlineData("Hikvision")]
    [InlineData("Tplink")]
    public void VideoPlaysCapturesAndCloses(string brand)
    {
        var options = new VideoOptions { IPAddress = "127.0.0.1", Brand = brand };
        var service = VideoServiceFactory.Instance.Create(brand);

        AssertPicture(PlayAndCapture(service, options, _view.Handle));

        service.Close(options);
        Assert.False(Pump(service.CapturePictureAsync(options, LorlenoUtils.GenerateImagePath())));
    }

    [Fact]
    public void VideoTileGoesFullSizeOnADoubleClickAfterLoadingAgain()
    {
        GlobalConsts.AppConfig = new AppConfiguration { Videos = [new() { Brand = "Hikvision", IPAddress = "127.0.0.1" }] };
        using var videos = new U_Control.UCVideos { Parent = _view };
        Pump(videos.LoadVideoAsync());
        videos.CloseVideo();
        Pump(videos.LoadVideoAsync());
        var tile = Get<U_Control.UCVideo>(videos, "ucVideoLeft");

        // One double click on the left picture, as the user gives it, shows that tile alone.
        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<PictureBox>(tile, "video"), [EventArgs.Empty]);
        Assert.Same(Get<GroupBox>(videos, "gbVideos"), tile.Parent);
        videos.CloseVideo();
    }

    [Fact]
    public void ScannerSavesThePictureShownInItsView()
    {
        var scanner = new EloamScanService();
        scanner.Init(_view.Handle);
        var path = LorlenoUtils.GenerateImagePath();

        Assert.True(scanner.Scan(path));
        AssertPicture(path);
        scanner.Close();
    }

    [Fact]
    public void PlateIsReadFromACapturedPicture()
    {
        var options = new VideoOptions { IPAddress = "127.0.0.1", Brand = "Hikvision" };
        var video = VideoServiceFactory.Instance.Create(options.Brand);
        var picture = PlayAndCapture(video, options, _view.Handle);
        video.Close(options);
        var recogniser = new LPKernelExLicensePlateRecognitionService();
        try
        {
            Assert.True(Pump(recogniser.InitAsync()));
            Environment.SetEnvironmentVariable("GALTATRA_STUB_PLATE", "川A12345");
            Assert.Equal("川A12345", Pump(recogniser.RecognitionFileAsync(picture)));
            Environment.SetEnvironmentVariable("GALTATRA_STUB_PLATE", null);
            Assert.Equal("", Pump(recogniser.RecognitionFileAsync(picture)));

            // Close clears the service's init flag, so nothing is read until InitAsync runs again.
            Environment.SetEnvironmentVariable("GALTATRA_STUB_PLATE", "川A12345");
            recogniser.Close();
            Assert.Equal("", Pump(recogniser.RecognitionFileAsync(picture)));
        }
        finally
        {
            Environment.SetEnvironmentVariable("GALTATRA_STUB_PLATE", null);
        }
    }
}
