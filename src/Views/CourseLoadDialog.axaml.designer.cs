namespace AvPurplePen.Views;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
partial class CourseLoadDialog : Window
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
    internal global::Avalonia.Controls.Button okButton;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
    internal global::Avalonia.Controls.Button cancelButton;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
    internal global::Avalonia.Controls.TextBlock courseLoadLabel;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
    internal global::Avalonia.Controls.DataGrid grid;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
        var nameScope = this.FindNameScope();
        okButton = (nameScope?.Find<global::Avalonia.Controls.Button>("okButton"))!;
        cancelButton = (nameScope?.Find<global::Avalonia.Controls.Button>("cancelButton"))!;
        courseLoadLabel = (nameScope?.Find<global::Avalonia.Controls.TextBlock>("courseLoadLabel"))!;
        grid = (nameScope?.Find<global::Avalonia.Controls.DataGrid>("grid"))!;
    }
}
