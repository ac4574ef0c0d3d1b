/*
 * Carries the license text and a link to the BSD license for the license dialog.
 */
namespace PurplePen.ViewModels;

public class LicenseDialogViewModel
{
    public string LicenseText { get; init; } = "";
    public string BsdLicenseUrl { get; init; } = "https://opensource.org/license/bsd-3-clause";
}
