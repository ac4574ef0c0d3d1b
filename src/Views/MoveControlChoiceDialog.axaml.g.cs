#pragma warning disable 1591
#pragma warning disable IDE1006
#pragma warning disable RS0016
#pragma warning disable RS0041
namespace AvPurplePen.Views {
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using Avalonia.Controls;
    using Avalonia.Media;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
    public partial class MoveControlChoiceDialog : Avalonia.Controls.Window {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
        internal Avalonia.Controls.TextBlock labelExplanation;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
        internal Avalonia.Controls.TextBlock labelOtherCourses;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
        internal Avalonia.Controls.Button moveButton;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
        internal Avalonia.Controls.Button duplicateButton;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
        internal Avalonia.Controls.TextBlock duplicateDetail;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
        internal Avalonia.Controls.Button cancelButton;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "12.1.2.0")]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
        public void InitializeComponent(bool loadXaml = true) {
            if (loadXaml) {
                Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
            }
            Avalonia.Controls.INameScope nameScope = Avalonia.Controls.NameScopeExtensions.FindNameScope(this);
            this.labelExplanation = nameScope?.Find<Avalonia.Controls.TextBlock>("labelExplanation");
            this.labelOtherCourses = nameScope?.Find<Avalonia.Controls.TextBlock>("labelOtherCourses");
            this.moveButton = nameScope?.Find<Avalonia.Controls.Button>("moveButton");
            this.duplicateButton = nameScope?.Find<Avalonia.Controls.Button>("duplicateButton");
            this.duplicateDetail = nameScope?.Find<Avalonia.Controls.TextBlock>("duplicateDetail");
            this.cancelButton = nameScope?.Find<Avalonia.Controls.Button>("cancelButton");
        }
    }
}
