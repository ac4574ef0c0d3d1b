using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public enum MessageBoxIcon { None, Information, Question, Warning, Error }
public enum MessageBoxButtons { OK, OKCancel, YesNo, YesNoCancel }
public enum MessageBoxButton { OK, Cancel, Yes, No }

public partial class MessageBoxDialogViewModel : ObservableObject
{
    [ObservableProperty] private string message = "";
    [ObservableProperty] private MessageBoxIcon icon;
    [ObservableProperty] private MessageBoxButtons buttons;
    [ObservableProperty] private MessageBoxButton defaultButton;

    /// <summary>The button that closed the box; Cancel (or No without Cancel) when closed otherwise.</summary>
    public MessageBoxButton Result { get; set; } = MessageBoxButton.Cancel;

    public bool HasCancel => Buttons is MessageBoxButtons.OKCancel or MessageBoxButtons.YesNoCancel;
    public bool HasOK => Buttons is MessageBoxButtons.OK or MessageBoxButtons.OKCancel;
    public bool HasYesNo => !HasOK;

    /// <summary>Shows a message box through the dialog service and returns the button chosen.</summary>
    public static async Task<MessageBoxButton> ShowAsync(string message, MessageBoxIcon icon, MessageBoxButtons buttons = MessageBoxButtons.OK)
    {
        var vm = new MessageBoxDialogViewModel { Message = message, Icon = icon, Buttons = buttons };
        vm.Result = vm.HasCancel ? MessageBoxButton.Cancel : (vm.HasOK ? MessageBoxButton.OK : MessageBoxButton.No);
        await Services.DialogService.ShowDialogAsync(vm);
        return vm.Result;
    }
}
