using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using PurplePen.ViewModels;

namespace PurplePen.Tests;

public class CustomSymbolTextTests
{
    [AvaloniaFact]
    public async Task ChangeResetAndLanguageReachTheEventOnlyOnCommit()
    {
        var ev = EventModel.Load(TestApp.CopyOfData("TestEvent.json"));
        var vm = new CustomSymbolTextDialogViewModel(ev);
        CustomSymbolItemViewModel knoll = vm.Symbols.First(s => s.Name == "Knoll");
        vm.SelectedSymbol = knoll;
        Assert.Equal("English", vm.SelectedLanguage);
        Assert.Equal("knoll", vm.CurrentText);

        // Answers: cancel; then OK on an empty text (a message, asked again), then OK on the new text.
        var answers = new Queue<string?>(new[] { null, " ", "small hill", "kleine Kuppe" });
        var messages = new List<string>();
        using (TestApp.AnswerDialogs(d =>
               {
                   if (d is MessageBoxDialogViewModel box) { messages.Add(box.Message); return true; }
                   var enter = (EnterSymbolTextDialogViewModel)d;
                   Assert.Same(knoll, enter.Symbol);
                   string? text = answers.Dequeue();
                   enter.Text = text ?? "ignored";
                   return text != null;
               }))
        {
            await vm.ChangeTextCommand.ExecuteAsync(null);
            Assert.Equal("knoll", vm.CurrentText);
            Assert.False(knoll.IsCustomized);

            await vm.ChangeTextCommand.ExecuteAsync(null);
            Assert.Equal(new[] { MiscText.EnterSymbolText }, messages);
            Assert.Equal("small hill", vm.CurrentText);
            Assert.True(knoll.IsCustomized && vm.IsTextCustomizedForSelected && vm.ResetEnabled && vm.ShowKeyEnabled);

            vm.SelectedLanguage = "Deutsch";
            Assert.Equal("Kuppe", vm.CurrentText);
            Assert.False(knoll.IsCustomized || vm.ResetEnabled);
            await vm.ChangeTextCommand.ExecuteAsync(null);
        }
        vm.ShowKeyChecked = true;
        Assert.True(vm.ShowSymbolNameEditor);
        vm.SymbolNameText = "Hill";
        vm.ResetToStandardCommand.Execute(null);
        Assert.Equal("Kuppe", vm.CurrentText);
        Assert.True(vm.ShowKeyChecked);   // still customized in English
        vm.UseAsDefaultLanguage = true;

        Assert.Empty(ev.CustomSymbolTexts);
        Assert.Empty(ev.CustomSymbolKey);
        Assert.Equal("en", ev.DescriptionLanguage);
        vm.CommitCurrentEdits();
        Assert.Equal("small hill", Assert.Single(ev.CustomSymbolTexts["1.7"]).Value);
        Assert.Equal("Hill", ev.CustomSymbolKey["1.7"]);
        Assert.Equal("de", ev.DescriptionLanguage);

        // A new dialog starts from the event; resetting the last custom text also drops the key entry.
        vm = new CustomSymbolTextDialogViewModel(ev) { SelectedLanguage = "English" };
        vm.SelectedSymbol = vm.Symbols.First(s => s.Name == "Knoll");
        Assert.Equal("Deutsch", new CustomSymbolTextDialogViewModel(ev).SelectedLanguage);
        Assert.Equal("small hill", vm.CurrentText);
        vm.ResetToStandardCommand.Execute(null);
        Assert.False(vm.ShowKeyEnabled || vm.ShowKeyChecked);
        vm.CommitCurrentEdits();
        Assert.Empty(ev.CustomSymbolTexts);
        Assert.Empty(ev.CustomSymbolKey);
    }

    [AvaloniaFact]
    public void MenuCommandSavesOnOkAndCancelLeavesTheEvent()
    {
        MainWindowViewModel main = TestApp.OpenTestEvent();
        string file = main.FileName!;
        foreach (bool ok in new[] { false, true })
        {
            using (TestApp.AnswerDialogs(d =>
                   {
                       if (d is EnterSymbolTextDialogViewModel enter) { enter.Text = "ledge"; return true; }
                       var vm = (CustomSymbolTextDialogViewModel)d;
                       vm.ChangeTextCommand.Execute(null);   // on the first symbol, Terrace
                       // The dialog's own OK and Cancel buttons decide what reaches the event.
                       Window window = AvPurplePen.DialogService.CreateWindow(vm);
                       window.Show();
                       window.FindControl<Button>(ok ? "okButton" : "cancelButton")!.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                       return ok;
                   }))
                main.CustomizeDescriptionsCommand.Execute(null);
            Assert.Equal(ok, main.IsDirty);
            Assert.Equal(ok, main.Event!.CustomSymbolTexts.ContainsKey("1.1"));
        }
        main.Save();
        Assert.Equal("ledge", EventModel.Load(file).CustomSymbolTexts["1.1"]["en"]);
    }
}
