// The other half of MachineDefViewModel in Interop.cs: its commands over the chuck-jaw manager.
namespace MCMachineDef {
  namespace Interop {
    public partial class MachineDefViewModel {
      /// <summary>
      /// OK can run only while the view model reports no errors. Help takes a topic string, and all
      /// three commands forward to the native manager held by the base.
      /// </summary>
      public unsafe MachineDefViewModel(std.NativeChuckJawManager* manager) : base(manager) {
        this.CommandFactory(c => this.OKCommand = c, this.OnOK, () => !this.HasErrors);
        this.CommandFactory(c => this.CancelCommand = c, this.OnCancel);
        this.CommandFactoryWithString(c => this.HelpCommand = c, this.OnHelp);
      }
      private unsafe void OnOK() {
        // Accept, Cancel and ShowHelp each reach the native manager through the handle's
        // member-selection operator.
        this.m_spNativeModel.op_MemberSelection()->Accept();
      }
      private unsafe void OnCancel() {
        this.m_spNativeModel.op_MemberSelection()->Cancel();
      }
      private unsafe void OnHelp(string topic) {
        this.m_spNativeModel.op_MemberSelection()->ShowHelp(topic);
      }
    }
  }
}
