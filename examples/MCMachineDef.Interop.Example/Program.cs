// Start of part 003: does the native machine-definition dialog's part with the interop view models.
using System;
using System.ComponentModel;
using System.Linq;
using ManagedUI.Interop;
using MCMachineDef.Interop;
using msclr.interop;

internal static unsafe class Program {
  private static void Main() {
    // The dialog's models, created on the native side.
    std.NativeEditableStringModel* nameModel = NativeModule.CreateEditableStringModel("Jaw A");
    std.NativeEditableBoolModel* lockModel = NativeModule.CreateEditableBoolModel(false);
    std.NativeChuckJawManager* manager = NativeModule.CreateChuckJawManager();
    IEditableString* name = nameModel->p;
    IEditableBool* locked = lockModel->p;
    IAlignSolidChuckJawManager* jaws = manager->p;
    // The live block count is printed again after the view models are disposed, so the two counts
    // can be compared.
    Console.WriteLine($"native blocks: {NativeModule.LiveBlocks}");

    var nameVm = new EditableStringViewModel(nameModel);
    var lockVm = new EditableBoolViewModel(lockModel);
    var machineVm = new MachineDefViewModel(manager);
    Listen("name", nameVm);
    Listen("lock", lockVm);
    Listen("machine", machineVm);
    Console.WriteLine($"name.Value = {nameVm.Value}, lock.Value = {lockVm.Value}");

    nameVm.Value = "Jaw B";
    // The value is written first, then the Enter command runs, and only after that is the native
    // value read.
    nameVm.EnterKeyCommand.Execute(null);
    Console.WriteLine($"native name = {name->GetValue()}");
    lockVm.Value = true;
    lockVm.EnterKeyCommand.Execute(null);
    Console.WriteLine($"native lock = {locked->GetValue()}");
    // An error raised on the native side is read back through the view model's
    // INotifyDataErrorInfo for Value, then cleared by passing null.
    name->SetError("name is taken");
    Console.WriteLine($"name.HasErrors = {nameVm.HasErrors}: {string.Join(", ", nameVm.GetErrors("Value").Cast<string>())}");
    name->SetError(null);

    jaws->SetError("jaws do not touch the stock");
    // OK is queried once while the manager has an error and once after it is cleared.
    Console.WriteLine($"OK can execute = {machineVm.OKCommand.CanExecute(null)}");
    jaws->SetError(null);
    Console.WriteLine($"OK can execute = {machineVm.OKCommand.CanExecute(null)}");
    machineVm.HelpCommand.Execute("chuck-jaws");
    Console.WriteLine($"help topic = {jaws->GetHelpTopic()}");
    machineVm.OKCommand.Execute(null);
    Console.WriteLine($"manager state = {jaws->GetState()} (1 = accepted)");

    nameVm.Dispose();
    lockVm.Dispose();
    machineVm.Dispose();
    Console.WriteLine($"disposed; native blocks: {NativeModule.LiveBlocks}");

    using (var context = new marshal_context()) {
      char* text;
      // The holder goes on the context's clean-up list, and the string is read inside the using
      // block, before the context is disposed.
      context._clean_up_list.AddLast(new UnmanagedStringHolder(&text, "marshalled through marshal_context"));
      Console.WriteLine($"native string: {new string(text)}");
    }
    Console.WriteLine("marshal_context disposed");
  }

  private static void Listen<T>(string name, T vm) where T : INotifyPropertyChanged, INotifyDataErrorInfo {
    vm.PropertyChanged += (s, e) => Console.WriteLine($"  {name}: PropertyChanged {e.PropertyName}");
    // A null property name in ErrorsChanged is printed as "(all)".
    vm.ErrorsChanged += (s, e) => Console.WriteLine($"  {name}: ErrorsChanged {e.PropertyName ?? "(all)"}");
  }
}
