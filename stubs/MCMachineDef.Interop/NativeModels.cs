// Stand-ins for the native models the dialog edits (IEditableString, IEditableBool,
// IAlignSolidChuckJawManager): each keeps its value and error text in native memory and tells
// its attached observer source about a change.
using ManagedUI.Interop;

public unsafe struct IEditableString {
  private char* m_Value;
  private char* m_Error;
  private NativeEditableStringSource* m_Source;

  public string GetValue() { return NativeModule.GetText(m_Value); }
  public void SetValue(string value) {
    NativeModule.SetText(ref m_Value, value);
    if (m_Source != null) m_Source->ViewModel.RaisePropertyChanged("Value");
  }
  public string GetError() { return NativeModule.GetText(m_Error); }
  public void SetError(string error) {
    NativeModule.SetText(ref m_Error, error);
    if (m_Source != null) m_Source->ViewModel.RaiseErrorsChanged("Value");
  }
  public void Attach(NativeEditableStringSource* source) { m_Source = source; }
  internal void Release() {
    NativeModule.SetText(ref m_Value, null);
    NativeModule.SetText(ref m_Error, null);
    m_Source = null;
  }
}

public unsafe struct IEditableBool {
  private byte m_Value;
  private char* m_Error;
  private NativeEditableBoolSource* m_Source;

  public bool GetValue() { return m_Value != 0; }
  public void SetValue(bool value) {
    m_Value = value ? (byte)1 : (byte)0;
    if (m_Source != null) m_Source->ViewModel.RaisePropertyChanged("Value");
  }
  public string GetError() { return NativeModule.GetText(m_Error); }
  public void SetError(string error) {
    NativeModule.SetText(ref m_Error, error);
    if (m_Source != null) m_Source->ViewModel.RaiseErrorsChanged("Value");
  }
  public void Attach(NativeEditableBoolSource* source) { m_Source = source; }
  internal void Release() {
    NativeModule.SetText(ref m_Error, null);
    m_Source = null;
  }
}

public unsafe struct IAlignSolidChuckJawManager {
  public const int Open = 0, Accepted = 1, Cancelled = 2;
  private int m_State;
  private char* m_HelpTopic;
  private char* m_Error;
  private NativeChuckJawSource* m_Source;

  public int GetState() { return m_State; }
  public void Accept() { m_State = Accepted; }
  public void Cancel() { m_State = Cancelled; }
  public string GetHelpTopic() { return NativeModule.GetText(m_HelpTopic); }
  public void ShowHelp(string topic) { NativeModule.SetText(ref m_HelpTopic, topic); }
  public string GetError() { return NativeModule.GetText(m_Error); }
  public void SetError(string error) {
    NativeModule.SetText(ref m_Error, error);
    if (m_Source != null) m_Source->ViewModel.RaiseErrorsChanged(null);
  }
  public void Attach(NativeChuckJawSource* source) { m_Source = source; }
  internal void Release() {
    NativeModule.SetText(ref m_HelpTopic, null);
    NativeModule.SetText(ref m_Error, null);
    m_Source = null;
  }
}
