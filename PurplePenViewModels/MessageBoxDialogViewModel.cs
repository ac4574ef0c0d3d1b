using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public enum MessageBoxIcon { None, Information, Question, Warning, Error }
public enum MessageBoxButtons { OK, YesNoCancel }
public enum MessageBoxButton { OK, Cancel, Yes, No }

public partial class MessageBoxDialogViewModel : ObservableObject
{
    [ObservableProperty] private string message = "";
    [ObservableProperty] private MessageBoxIcon icon;
    [ObservableProperty] private MessageBoxButtons buttons;
    [ObservableProperty] private MessageBoxButton defaultButton;

    /// <summary>The button that closed the box; ShowAsync starts it at OK or Cancel, what closing the window means.</summary>
    public MessageBoxButton Result { get; set; } = MessageBoxButton.Cancel;

    public bool HasOK => Buttons == MessageBoxButtons.OK;
    public bool HasYesNo => Buttons == MessageBoxButtons.YesNoCancel;
    public bool HasCancel => HasYesNo;

    /// <summary>Shows a message box through the dialog service and returns the button chosen.</summary>
    public static async Task<MessageBoxButton> ShowAsync(string message, MessageBoxIcon icon, MessageBoxButtons buttons = MessageBoxButtons.OK)
    {
        var vm = new MessageBoxDialogViewModel { Message = message, Icon = icon, Buttons = buttons };
        vm.Result = vm.HasOK ? MessageBoxButton.OK : MessageBoxButton.Cancel;
        await Services.DialogService.ShowDialogAsync(vm);
        return vm.Result;
    }
}
