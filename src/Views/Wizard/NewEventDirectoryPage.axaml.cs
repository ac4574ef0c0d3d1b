/*
 * Wizard page that lets the user choose a folder with the platform folder picker and writes its
 * local path into the wizard view model's DirectoryName. The click handler looks up the view model
 * and window each time it runs.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using PurplePen.ViewModels;

namespace AvPurplePen.Views.Wizard;

public partial class NewEventDirectoryPage : UserControl
{
    public NewEventDirectoryPage()
    {
        InitializeComponent();
    }
    
    private async void ChooseFolderButton_Click(object? sender, RoutedEventArgs e)
    {
        // Without the wizard view model as DataContext there is nowhere to store the result, so
        // the click does nothing.
        if (DataContext is not NewEventWizardViewModel vm)
            return;
        
        if (TopLevel.GetTopLevel(this) is not { } topLevel)
            return;
        
        var storage = topLevel.StorageProvider;
        var options = new Avalonia.Platform.Storage.FolderPickerOpenOptions
        {
            Title = UIText.NewEventDirectory_folderBrowserDialog_Description,
            AllowMultiple = false
        };
        // When a directory is already entered, the picker is asked to start there.
        if (!string.IsNullOrEmpty(vm.DirectoryName))
        {
            options.SuggestedStartLocation = await storage.TryGetFolderFromPathAsync(vm.DirectoryName);
        }
        var result = await storage.OpenFolderPickerAsync(options);
        // An empty result leaves DirectoryName unchanged. With AllowMultiple false, only the first
        // folder is read.
        if (result.Count > 0)
        {
            vm.DirectoryName = result[0].Path.LocalPath;
        }
    }     
}
