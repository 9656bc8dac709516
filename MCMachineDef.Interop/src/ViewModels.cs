// The other halves of the view models in Interop.cs: each takes its native model, attaches an
// observer source through which the model's changes reach it, and reads its errors from the model.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ManagedUI {
  namespace Interop {
    public partial class EditableStringNativeViewModel {
      /// <summary>
      /// The steps run in order: the handle takes the model, an observer block is allocated, a
      /// source tied to this view model is created and stored in that block, and only then is the
      /// source attached to the model. The source is therefore already held by the observer handle
      /// when the model receives it.
      /// </summary>
      public unsafe EditableStringNativeViewModel(std.NativeEditableStringModel* model) {
        this.m_PropertyDestroyers = new List<Delegate>();
        this.m_spNativeModel = new NativeEditableStringHandle(model);
        this.m_spModelObserverImpl = new NativeModelObserverHandle();
        NativeEditableStringSource* source = NativeEditableStringSource.Create(this);
        this.m_spModelObserverImpl.reset(source);
        this.m_spNativeModel.op_MemberSelection()->Attach(source);
      }
      public unsafe bool HasErrors {
        // Checks disposal first, so the native model is not read after disposal.
        get { return !this.m_IsDisposed && this.m_spNativeModel.op_MemberSelection()->GetError() != null; }
      }
      public unsafe IEnumerable GetErrors(string propertyName) {
        // Only a null or empty name, meaning the whole object, or "Value" gets the model's error.
        // Any other property, or no error at all, gives an empty array.
        if (!this.HasErrors || !(string.IsNullOrEmpty(propertyName) || propertyName == "Value")) {
          return Array.Empty<string>();
        }
        return new[] { this.m_spNativeModel.op_MemberSelection()->GetError() };
      }
    }

    public abstract partial class EditableStringViewModelBase {
      protected unsafe EditableStringViewModelBase(std.NativeEditableStringModel* model) : base(model) {
        // The view model's value starts as the model's; EnterKeyCommand writes the current Value
        // back through CommitValue.
        this.m_Value = this.m_spNativeModel.op_MemberSelection()->GetValue();
        this.CommandFactory(c => this.EnterKeyCommand = c, this.CommitValue);
      }
      private unsafe void CommitValue() {
        this.m_spNativeModel.op_MemberSelection()->SetValue(this.Value);
      }
    }

    public partial class EditableStringViewModel {
      public unsafe EditableStringViewModel(std.NativeEditableStringModel* model) : base(model) {
      }
    }

    public partial class EditableBoolNativeViewModel {
      /// <summary>
      /// Same order as the string view model, using the bool model, its own observer handle and a
      /// bool source.
      /// </summary>
      public unsafe EditableBoolNativeViewModel(std.NativeEditableBoolModel* model) {
        this.m_PropertyDestroyers = new List<Delegate>();
        this.m_spNativeModel = new NativeEditableBoolHandle(model);
        this.m_spModelObserverImpl = new NativeBoolModelObserverHandle();
        NativeEditableBoolSource* source = NativeEditableBoolSource.Create(this);
        this.m_spModelObserverImpl.reset(source);
        this.m_spNativeModel.op_MemberSelection()->Attach(source);
      }
      public unsafe bool HasErrors {
        get { return !this.m_IsDisposed && this.m_spNativeModel.op_MemberSelection()->GetError() != null; }
      }
      public unsafe IEnumerable GetErrors(string propertyName) {
        // Same rule as for strings: an error shows only for "Value" or for the whole object.
        if (!this.HasErrors || !(string.IsNullOrEmpty(propertyName) || propertyName == "Value")) {
          return Array.Empty<string>();
        }
        return new[] { this.m_spNativeModel.op_MemberSelection()->GetError() };
      }
    }

    public abstract partial class EditableBoolViewModelBase {
      protected unsafe EditableBoolViewModelBase(std.NativeEditableBoolModel* model) : base(model) {
        // The bool starts as the model's value, and Enter commits the current Value back to the
        // model.
        this.m_Value = this.m_spNativeModel.op_MemberSelection()->GetValue();
        this.CommandFactory(c => this.EnterKeyCommand = c, this.CommitValue);
      }
      private unsafe void CommitValue() {
        this.m_spNativeModel.op_MemberSelection()->SetValue(this.Value);
      }
    }

    public partial class EditableBoolViewModel {
      public unsafe EditableBoolViewModel(std.NativeEditableBoolModel* model) : base(model) {
      }
    }

    public partial class ChuckJawNativeViewModel {
      /// <summary>
      /// Wraps the manager in a handle that resets and frees it when destroyed, then attaches a
      /// chuck-jaw source in the same order as the editable models.
      /// </summary>
      public unsafe ChuckJawNativeViewModel(std.NativeChuckJawManager* manager) {
        this.m_PropertyDestroyers = new List<Delegate>();
        this.m_spNativeModel = new ChuckJawManagerHandle(manager);
        this.m_spModelObserverImpl = new ChuckJawObserverHandle();
        NativeChuckJawSource* source = NativeChuckJawSource.Create(this);
        this.m_spModelObserverImpl.reset(source);
        this.m_spNativeModel.op_MemberSelection()->Attach(source);
      }
      public unsafe bool HasErrors {
        get { return !this.m_IsDisposed && this.m_spNativeModel.op_MemberSelection()->GetError() != null; }
      }
      // The manager's error belongs to the whole dialog, not to one property.
      public unsafe IEnumerable GetErrors(string propertyName) {
        // A null or empty name gets the manager's error; any named property, "Value" included,
        // gets an empty array.
        if (!this.HasErrors || !string.IsNullOrEmpty(propertyName)) {
          return Array.Empty<string>();
        }
        return new[] { this.m_spNativeModel.op_MemberSelection()->GetError() };
      }
    }
  }
}
