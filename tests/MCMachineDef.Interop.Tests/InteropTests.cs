/*
 * Tests managed view models over native models made by NativeModule. A view model takes a native
 * model pointer and exposes its value, its errors and its commands. On Dispose it must release its
 * native blocks, which each test checks by comparing NativeModule.LiveBlocks before and after.
 * Values reach the native side through EnterKeyCommand, and errors set on the native side surface
 * as HasErrors, GetErrors and ErrorsChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using ManagedUI.Interop;
using MCMachineDef.Interop;
using msclr.interop;
using Xunit;

// The native heap stand-in counts live blocks for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class InteropTests {
  /// <summary>
  /// Records every PropertyChanged name raised after this call, in order.
  /// </summary>
  private static List<string> Record(INotifyPropertyChanged vm) {
    var names = new List<string>();
    vm.PropertyChanged += (s, e) => names.Add(e.PropertyName);
    return names;
  }

  [Fact]
  public void StringViewModel_CommitsValueAndReportsNativeErrors() {
    int before = NativeModule.LiveBlocks;
    std.NativeEditableStringModel* model = NativeModule.CreateEditableStringModel("10");
    // The native interface is kept so the test can read values back and raise errors from the
    // native side.
    IEditableString* native = model->p;
    var vm = new EditableStringViewModel(model);
    var changed = Record(vm);
    var errors = new List<string>();
    vm.ErrorsChanged += (s, e) => errors.Add(e.PropertyName);

    Assert.Equal("10", vm.Value);
    vm.Value = "12.5";
    vm.EnterKeyCommand.Execute(null);
    Assert.Equal("12.5", native->GetValue());
    // Committing raises PropertyChanged for Value and nothing else.
    Assert.Equal(new[] { "Value" }, changed);

    native->SetError("not a number");
    Assert.True(vm.HasErrors);
    // Errors are kept per property: Value carries the message and IsEnabled has none.
    Assert.Equal(new[] { "not a number" }, vm.GetErrors("Value").Cast<string>());
    Assert.Empty(vm.GetErrors("IsEnabled").Cast<string>());
    Assert.Equal(new[] { "Value" }, errors);

    vm.Dispose();
    // Dispose also clears the error state.
    Assert.False(vm.HasErrors);
    Assert.Equal(before, NativeModule.LiveBlocks);
  }

  [Fact]
  public void BoolViewModel_CommitsValueToNativeModel() {
    int before = NativeModule.LiveBlocks;
    std.NativeEditableBoolModel* model = NativeModule.CreateEditableBoolModel(true);
    IEditableBool* native = model->p;
    var vm = new EditableBoolViewModel(model);
    var changed = Record(vm);

    Assert.True(vm.Value);
    vm.Value = false;
    vm.EnterKeyCommand.Execute(null);
    Assert.False(native->GetValue());
    Assert.Equal(new[] { "Value" }, changed);
    native->SetError("locked");
    Assert.True(vm.HasErrors);

    vm.Dispose();
    Assert.Equal(before, NativeModule.LiveBlocks);
  }

  [Fact]
  public void MachineDefViewModel_CommandsDriveChuckJawManager() {
    int before = NativeModule.LiveBlocks;
    std.NativeChuckJawManager* manager = NativeModule.CreateChuckJawManager();
    IAlignSolidChuckJawManager* jaws = manager->p;
    var vm = new MachineDefViewModel(manager);
    var changed = Record(vm);
    // The commands are captured now so they can still be checked after Dispose nulls the
    // properties.
    ICommand ok = vm.OKCommand, cancel = vm.CancelCommand, help = vm.HelpCommand;

    jaws->SetError("jaw outside the chuck");
    Assert.False(ok.CanExecute(null));
    Assert.Equal(new[] { "jaw outside the chuck" }, vm.GetErrors(null).Cast<string>());
    // While an error is set, OK cannot execute, and executing it anyway leaves the manager Open.
    ok.Execute(null);
    Assert.Equal(IAlignSolidChuckJawManager.Open, jaws->GetState());
    jaws->SetError(null);
    // Help passes its parameter on as the help topic.
    help.Execute("jaws");
    Assert.Equal("jaws", jaws->GetHelpTopic());
    cancel.Execute(null);
    Assert.Equal(IAlignSolidChuckJawManager.Cancelled, jaws->GetState());
    // With the error cleared, OK now moves the state from Cancelled to Accepted.
    ok.Execute(null);
    Assert.Equal(IAlignSolidChuckJawManager.Accepted, jaws->GetState());

    vm.Dispose();
    // Dispose raises one change per command in this order, and the captured command objects can no
    // longer execute.
    Assert.Equal(new[] { "OKCommand", "CancelCommand", "HelpCommand" }, changed);
    Assert.Null(vm.OKCommand);
    Assert.False(ok.CanExecute(null));
    Assert.False(help.CanExecute("jaws"));
    Assert.Equal(before, NativeModule.LiveBlocks);
  }

  private sealed class Disposable : IDisposable {
    public int Count;
    public void Dispose() { Count++; }
  }

  [Fact]
  public void MarshalContext_DisposesWhatItHolds() {
    var other = new Disposable();
    using (var context = new marshal_context()) {
      char* text;
      // The holder points text at the characters of the given string, non-ASCII one included,
      // while the context is alive.
      context._clean_up_list.AddLast(new UnmanagedStringHolder(&text, "jaw ü"));
      context._clean_up_list.AddLast(other);
      context._clean_up_list.AddLast("not disposable");
      Assert.Equal("jaw ü", new string(text));
      Assert.Equal(0, other.Count);
    }
    // Leaving the using block disposes the IDisposable entry once, and the plain string in the
    // list causes no error.
    Assert.Equal(1, other.Count);
  }

  [Fact]
  public void CommandSetter_RaisesOnlyOnChangeAndDisposesOldCommand() {
    var vm = new EditableStringViewModel(NativeModule.CreateEditableStringModel("x"));
    var changed = Record(vm);
    ICommand old = vm.EnterKeyCommand;

    // Assigning the same command raises nothing and leaves it usable. A different command raises
    // EnterKeyCommand, and the replaced one can no longer execute.
    vm.EnterKeyCommand = old;
    Assert.Empty(changed);
    Assert.True(old.CanExecute(null));

    var replacement = new ZENNOMEXSoftware.Controls.DelegateCommand(() => { }, null);
    vm.EnterKeyCommand = replacement;
    Assert.Equal(new[] { "EnterKeyCommand" }, changed);
    Assert.False(old.CanExecute(null));
    vm.Dispose();
  }

  [Fact]
  public void Dispose_ReleasesNativeModelAndObserverOnce() {
    int before = NativeModule.LiveBlocks;
    var vm = new EditableBoolViewModel(NativeModule.CreateEditableBoolModel(false));
    Assert.True(NativeModule.LiveBlocks > before);
    vm.Dispose();
    Assert.Equal(before, NativeModule.LiveBlocks);
    vm.Dispose(); // a second release would free the same blocks again and throw
    Assert.Equal(before, NativeModule.LiveBlocks);
  }

  [Fact]
  public void RaiseErrorsChanged_ReachesSubscribersUntilRemoved() {
    var vm = new EditableStringViewModel(NativeModule.CreateEditableStringModel("x"));
    var seen = new List<string>();
    EventHandler<DataErrorsChangedEventArgs> handler = (s, e) => seen.Add(e.PropertyName);
    vm.ErrorsChanged += handler;
    // RaiseErrorsChanged reaches a handler only while it is subscribed.
    vm.RaiseErrorsChanged("Value");
    vm.ErrorsChanged -= handler;
    vm.RaiseErrorsChanged("Value");
    Assert.Equal(new[] { "Value" }, seen);
    vm.Dispose();
  }
}
