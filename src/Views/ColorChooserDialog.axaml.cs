/*
 * Dialog window that shows a live color swatch for the view model's color and closes with true for
 * OK or false for Cancel. When the data context becomes this view model, the window subscribes to
 * its property changes, and every change repaints the swatch from the color converted to RGB.
 */
#nullable disable

using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using PurplePen.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AvPurplePen.Views
{
    public partial class ColorChooserDialog : Window
    {
        public ColorChooserDialog()
        {
            InitializeComponent();
            
            // Update preview when values change
            this.DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, EventArgs e)
        {
            if (DataContext is ColorChooserDialogViewModel vm)
            {
                vm.PropertyChanged += ViewModel_PropertyChanged;
                // Paint once now so the swatch is right before any property changes.
                UpdatePreview(vm);
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender is ColorChooserDialogViewModel vm)
            {
                UpdatePreview(vm);
            }
        }

        private void UpdatePreview(ColorChooserDialogViewModel vm)
        {
            var rgbColor = PurplePen.SwopColorConverter.Instance.ToColor(vm.Color);
            // Only R, G and B are copied, and FromRgb makes the swatch fully opaque.
            previewBorder.Background = new Avalonia.Media.SolidColorBrush(
                Avalonia.Media.Color.FromRgb(rgbColor.R, rgbColor.G, rgbColor.B));
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // The true passed here becomes the dialog's result, so the caller can tell OK from
            // Cancel.
            Close(true);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close(false);
        }
    }
}
