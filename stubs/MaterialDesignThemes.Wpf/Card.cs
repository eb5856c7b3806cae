// Stand-in for the MaterialDesignThemes package, which the NuGet registry here does not serve.
// It holds only the Card that MainWindow.xaml uses: a content control that draws its Background
// behind its content, so the borderless, transparent window is visible and takes the mouse.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]

namespace MaterialDesignThemes.Wpf
{
    public class Card : ContentControl
    {
        static Card()
        {
            BackgroundProperty.OverrideMetadata(typeof(Card), new FrameworkPropertyMetadata(
                new SolidColorBrush(Color.FromRgb(250, 250, 250)), FrameworkPropertyMetadataOptions.AffectsRender));
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Background, null, new Rect(RenderSize));
        }
    }
}
