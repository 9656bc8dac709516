/*
 * Records and undoes changes to an object graph by comparing it field by field, through
 * reflection, with a deep copy made by binary serialization. StartTracking takes a snapshot of the
 * tracked object. Each TrackChanges pass walks the snapshot and the live object together, pushes a
 * SettingChange with the field path and cloned old and new values, then takes a fresh snapshot.
 * Restore pops those changes and writes the old values back along their paths, and Commit discards
 * them. The static Merge reuses the same walk to copy differing values from one object into
 * another of the same runtime type.
 */
using MeldeRix.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace MeldeRix
{
    public class ObjectChangeTracker
    {
        private object activeInstance;

        /// <summary>
        /// Snapshot of activeInstance taken by RefreshBackupObject. It is the baseline for the next
        /// TrackChanges pass and is refreshed only while tracking is on.
        /// </summary>
        private object backupInstance;

        /// <summary>
        /// Changes recorded since the last Commit, newest on top. It can span several TrackChanges
        /// passes, and it is kept after StopTracking so Restore and HasChanged still see it.
        /// </summary>
        private Stack<SettingChange> settingChanges;

        private bool isTracking;

        /// <summary>
        /// Deep copy by a serialize-and-deserialize round trip through a memory stream.
        /// BinaryFormatter throws SerializationException if any type in the graph is not marked
        /// serializable.
        /// </summary>
        private static T CloneUsingSerialization<T>(T thing)
        {
            MemoryStream memoryStream;
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            memoryStream = new MemoryStream();
            binaryFormatter.Serialize(memoryStream, thing);
            memoryStream.Position = 0;
            return (T)binaryFormatter.Deserialize(memoryStream);
        }

        public object TrackedObject
        {
            get { return this.activeInstance; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="activeInstance">Object to be tracked</param>
        public ObjectChangeTracker(object activeInstance)
        {
            this.activeInstance = activeInstance;
            this.settingChanges = new Stack<SettingChange>();
        }

        public void Commit()
        {
            // Clearing first and then taking a new snapshot accepts, as the new baseline, any
            // edits not yet seen by TrackChanges, and they are never recorded.
            this.settingChanges.Clear();
            if (this.isTracking)
            {
                this.RefreshBackupObject();
            }
        }

        public void Restore()
        {
            // Pending edits must be recorded before the undo loop, or they would survive the
            // restore.
            if (this.isTracking)
            {
                this.TrackChanges();
            }

            // Popping newest first writes older values last. A field that went from 1 to 2 and, in
            // a later pass, from 2 to 3 ends at 1, its value at the last Commit or StartTracking.
            if (this.settingChanges.Count > 0)
            {
                do
                {
                    SettingChange aChange = this.settingChanges.Pop();
                    RecursiveSetValue(aChange, 0, this.activeInstance);

                } while (this.settingChanges.Count > 0);
            }

            // TrackChanges left the snapshot holding the edited state. Without this second
            // snapshot, the next pass would report the restore itself as a change.
            if (this.isTracking)
            {
                this.RefreshBackupObject();
            }
        }

        /// <summary>
        /// While tracking, this call is not read-only: it moves pending edits onto the stack and
        /// takes a new snapshot. Those changes stay counted until Commit or Restore.
        /// </summary>
        public bool HasChanged()
        {
            if (this.isTracking)
            {
                this.TrackChanges();
            }
            return this.settingChanges.Count > 0;
        }

        public void StopTracking()
        {
            if (!this.isTracking)
            {
                throw new InvalidOperationException();
            }

            // A final pass records edits made before stopping, so Restore can still undo them.
            this.TrackChanges();
            this.isTracking = false;
        }

        /// <summary>
        /// Throws if tracking is already on, and StopTracking throws if it is off, so the two calls
        /// must alternate.
        /// </summary>
        public void StartTracking()
        {
            if (this.isTracking)
            {
                throw new InvalidOperationException();
            }

            this.isTracking = true;

            this.RefreshBackupObject();
        }

        /// <summary>
        /// Merges first object into second object, adding the setting sets to the temporary stack
        /// </summary>
        /// <param name="src">SimulationSetting object to copy data from</param>
        /// <param name="dest">SimulationSetting object to copy new data to</param>
        /// <param name="settingChanges">Stack to track the setting changes. Must not be null</param>
        private static void Merge(object src, object dest, Stack<SettingChange> settingChanges)
        {
            //it is assumed that the stack does not contain anything.
            InterateThroughSimulationSettingFields(dest.GetType(), src, dest, new Stack<string>(), settingChanges);

            // Each popped change carries a clone of src's value as previousValue. Writing it into
            // dest leaves dest holding copies of src's differing values, not shared references.
            if (settingChanges.Count > 0)
            {
                do
                {
                    SettingChange aChange = settingChanges.Pop();
                    RecursiveSetValue(aChange, 0, dest);

                } while (settingChanges.Count > 0);
            }
        }

        /// <summary>
        /// Merges first object into second object, adding the setting sets to the temporary stack
        /// </summary>
        /// <param name="src">SimulationSetting object to copy data from</param>
        /// <param name="dest">SimulationSetting object to copy new data to</param>
        internal static void Merge(object src, object dest)
        {
            // A fresh stack meets the empty-stack assumption of the private overload. The call
            // throws InvalidOperationException if src and dest differ in runtime type anywhere the
            // walk reaches.
            ObjectChangeTracker.Merge(src, dest, new Stack<SettingChange>());
        }

        /// <summary>
        /// Backs up the current 'activeInstance'
        /// </summary>
        private void RefreshBackupObject()
        {
            if (!this.isTracking)
            {
                throw new InvalidOperationException();
            }

            backupInstance = ObjectChangeTracker.CloneUsingSerialization(this.activeInstance);
        }

        /// <summary>
        /// Records the changes made since the last backup and refreshes the backup
        /// </summary>
        private void TrackChanges()
        {
            if (!this.isTracking)
            {
                throw new InvalidOperationException();
            }

            //it is assumed that the stack does not contain anything
            InterateThroughSimulationSettingFields(this.activeInstance.GetType(), this.backupInstance, this.activeInstance, new Stack<string>(), this.settingChanges);
            this.RefreshBackupObject();
        }

        /// <summary>
        /// Walks one level of fields of type in srcObj and destObj. Field names are pushed onto
        /// reflectionPath on the way down and popped on the way back, so the stack always holds the
        /// path to the current field. Recursion follows every non-leaf field, so the graph must not
        /// loop through such fields.
        /// </summary>
        private static void InterateThroughSimulationSettingFields(Type type, object srcObj, object destObj, Stack<string> reflectionPath, Stack<SettingChange> settingChanges)
        {
            const BindingFlags bindings = BindingFlags.Instance
                    | BindingFlags.Public | BindingFlags.NonPublic;

            // Both objects must have exactly this runtime type; a derived instance on either side
            // throws.
            if (!type.Equals(srcObj.GetType()) || !type.Equals(destObj.GetType()))
            {
                throw new InvalidOperationException("Not allowed to have different runtime types in SettingsObject");
            }

            var fields = type.GetFields(bindings);

            for (int i = 0; i < fields.Length; i++)
            {
                var field = fields[i];

                // Private fields are skipped, including the backing fields of auto-properties, so
                // only non-private fields are tracked.
                if (field.IsPrivate || field.IsDefined(typeof(ObjectChangeTrackerIgnoreAttribute), true))
                {
                    continue;
                }

                reflectionPath.Push(field.Name);

                object srcValue = field.GetValue(srcObj);
                object destValue = field.GetValue(destObj);

                bool hasChanged;
                if (srcValue != null && destValue != null)
                {
                    // Fields of these leaf types are compared as whole values; any other field is
                    // treated as a nested object and walked.
                    bool isPrimitiveOrValueTypeOrArrayType = (field.FieldType.IsPrimitive || field.FieldType.IsEnum || field.FieldType == typeof(Color)
                                                                  || field.FieldType == typeof(string) || field.FieldType == typeof(decimal) || field.FieldType.IsArray ||
                                                                (field.FieldType.IsGenericType && (field.FieldType.GetGenericTypeDefinition() == typeof(Nullable<>) ||
                                                                        field.FieldType.GetGenericTypeDefinition() == typeof(ImplicitNullable<>))) ||
                                                                (field.FieldType == typeof(Vectord)));
                    if (isPrimitiveOrValueTypeOrArrayType || field.IsDefined(typeof(STopReflectionAndCloneUsingSerializazionAttribute), true)
                                                               || field.FieldType.IsDefined(typeof(STopReflectionAndCloneUsingSerializazionAttribute), true))
                    {
                        bool isArray = field.FieldType.IsArray;
                        if (isArray)
                        {
                            Array srcArray = (Array)srcValue;
                            Array destArray = (Array)destValue;
                            // Only single-dimensional arrays are supported. A length difference
                            // alone counts as a change; otherwise elements are compared one by one
                            // until the first mismatch.
                            if (srcArray.Rank != 1 || destArray.Rank != 1)
                            {
                                throw new InvalidOperationException("Rank of Array is required to be 1");
                            }
                            hasChanged = srcArray.GetLength(0) != destArray.GetLength(0);
                            for (int j = 0; !hasChanged && j < srcArray.GetLength(0); j++)
                            {
                                object srcArrayItem = srcArray.GetValue(j);
                                object destArrayItem = destArray.GetValue(j);
                                // A null element counts as equal only to another null element.
                                hasChanged = !object.Equals(srcArrayItem, destArrayItem);
                            }
                        }
                        else
                        {
                            hasChanged = !srcValue.Equals(destValue);
                        }
                    }
                    else
                    {
                        // The containing field itself is never reported; changes inside it show up
                        // with longer paths. destValue must have the same runtime type as
                        // srcValue, or the check above throws.
                        InterateThroughSimulationSettingFields(srcValue.GetType(), srcValue, destValue, reflectionPath, settingChanges);
                        hasChanged = false;
                    }
                }
                else
                {
                    // Exactly one null counts as a change, recorded with null for that side; two
                    // nulls count as unchanged.
                    hasChanged = srcValue != null || destValue != null;
                }

                if (hasChanged)
                {
                    // Stack.ToArray lists the deepest name first, so reversing gives a root-first
                    // path. Field a.b.c yields [a, b, c], which RecursiveSetValue follows from
                    // index 0.
                    string[] reflectionPathArray = reflectionPath.ToArray();
                    Array.Reverse(reflectionPathArray, 0, reflectionPathArray.Length);
                    DebugWin.WriteLine("TrackedChange: " + reflectionPathArray[reflectionPathArray.Length - 1]);
                    object clonedSrcValue = null;
                    object clonedDestValue = null;
                    // Values are cloned so later edits to the live objects cannot alter the
                    // recorded change.
                    if (srcValue != null)
                    {
                        clonedSrcValue = ObjectChangeTracker.CloneUsingSerialization(srcValue);
                    }
                    if (destValue != null)
                    {
                        clonedDestValue = ObjectChangeTracker.CloneUsingSerialization(destValue);

                    }
                    settingChanges.Push(new SettingChange(reflectionPathArray, clonedSrcValue, clonedDestValue));
                }
                reflectionPath.Pop();
            }
        }

        /// <summary>
        /// Follows aChange.path from index i, looking up each name on the runtime type of the
        /// current object, and writes previousValue into the last field. A name not found on that
        /// type ends in an exception.
        /// </summary>
        private static void RecursiveSetValue(SettingChange aChange, int i, object currentObj)
        {
            Type currentType = currentObj.GetType();
            FieldInfo finfo;
            object newCurrentObj;
            string currentPropName = aChange.path[i];

            const BindingFlags bindings = BindingFlags.Instance
                                | BindingFlags.Public | BindingFlags.NonPublic;

            finfo = currentType.GetField(currentPropName, bindings);

            if (i != aChange.path.Length - 1)
            {
                newCurrentObj = finfo.GetValue(currentObj);

                RecursiveSetValue(aChange, i + 1, newCurrentObj);

                // Writing the child back matters for struct-valued fields: GetValue returns a
                // boxed copy, and only this SetValue puts the edited copy into the parent. For
                // reference types it reassigns the same object.
                finfo.SetValue(currentObj, newCurrentObj);
            }
            else
            {
                finfo.SetValue(currentObj, aChange.previousValue);
            }
        }

        /// <summary>
        /// One recorded field difference: a root-first field path plus cloned values from the
        /// compared source and destination.
        /// </summary>
        class SettingChange
        {
            public string[] path;

            public object previousValue;

            public object newValue;

            public SettingChange(string[] path, object previousValue, object newValue)
            {
                this.path = path;
                this.previousValue = previousValue;
                this.newValue = newValue;
            }
        }
    }
}
