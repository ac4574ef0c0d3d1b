namespace AvPurplePen.ViewModels;

public class ErrorDetailsDialogViewModel
{
    public string ExceptionText { get; init; } = "";
}
