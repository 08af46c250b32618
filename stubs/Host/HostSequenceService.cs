// Stand-in for the host program's automation sequence service: the three lists the component
// shows, adding and removing entries, name and file look-ups and the snippet settings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Vector.CANalyzer.AutomationSequences;

namespace Host
{
    /// <summary>The sequence service the host application hands to the component.</summary>
    public class HostSequenceService : IAutomationSequenceService
    {
        private readonly BindingList<IAutomationSequence> mMacros = new BindingList<IAutomationSequence>();
        private readonly BindingList<IAutomationSequence> mVisualSequences = new BindingList<IAutomationSequence>();
        private readonly BindingList<IAutomationSequence> mSnippetFunctions = new BindingList<IAutomationSequence>();
        private readonly string mFolder;
        private bool mLoadSnippetsInAppDomains;

        public HostSequenceService(Vector.CANalyzer.IApplication application, string folder)
        {
            Application = application;
            mFolder = folder;
        }

        /// <summary>The application whose measurement state the sequences' permissions follow.</summary>
        public Vector.CANalyzer.IApplication Application { get; private set; }

        public BindingList<IAutomationSequence> Macros
        {
            get { return mMacros; }
        }

        public BindingList<IAutomationSequence> VisualSequences
        {
            get { return mVisualSequences; }
        }

        public BindingList<IAutomationSequence> SnippetFunctions
        {
            get { return mSnippetFunctions; }
        }

        public bool LoadSnippetsInAppDomains
        {
            get { return mLoadSnippetsInAppDomains; }
            set
            {
                Console.WriteLine("LoadSnippetsInAppDomains " + value);
                mLoadSnippetsInAppDomains = value;
            }
        }

        /// <summary>Adding snippets is allowed unless the application is the read-only edition.</summary>
        public bool IsAddSnippetAllowed
        {
            get { return !(Application is Vector.CANoe.IApplication canoe && canoe.IsCANoePex); }
        }

        public event EventHandler SnippetsChanging;

        public event EventHandler SnippetsChanged;

        /// <summary>
        /// For a snippet module, true if an entry of that module name exists; for other types, true
        /// if a sequence of that type has the name.
        /// </summary>
        public bool IsNameInList(AutomationSequenceType sequenceType, string sequenceName)
        {
            foreach (IAutomationSequence sequence in GetList(sequenceType))
            {
                string name = sequenceType == AutomationSequenceType.eSnippetModule ? sequence.SnippetModuleName : sequence.Name;
                if ((sequence.SequenceType == sequenceType || sequenceType == AutomationSequenceType.eSnippetModule)
                    && string.Equals(name, sequenceName, StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>True if a sequence of any list has this file.</summary>
        public bool IsFileNameInList(string fileName)
        {
            foreach (BindingList<IAutomationSequence> list in new[] { mMacros, mVisualSequences, mSnippetFunctions })
            {
                foreach (IAutomationSequence sequence in list)
                {
                    if (IsSameFile(sequence.FileName, fileName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a macro or visual sequence, or a snippet module with one snippet entry for each
        /// public static parameterless method of its .NET assembly. A new snippet module, whose file
        /// does not exist yet, is added without functions (Compile loads them once the file is
        /// built). Returns null for a snippet module whose file is not a loadable assembly, and for
        /// other types.
        /// </summary>
        public IAutomationSequence AddAutomationSequence(AutomationSequenceType sequenceType, string sequenceName, string fileName)
        {
            string what = "Add " + TypeText(sequenceType) + " \"" + sequenceName + "\" (" + fileName + "): ";
            HostSequence sequence = null;
            switch (sequenceType)
            {
                case AutomationSequenceType.eMacro:
                case AutomationSequenceType.eVisualSequence:
                    sequence = new HostSequence(this, sequenceType, sequenceName, fileName, null, null);
                    GetList(sequenceType).Add(sequence);
                    Console.WriteLine(what + "added");
                    break;
                case AutomationSequenceType.eSnippetModule:
                    List<MethodInfo> methods = File.Exists(fileName) ? LoadSnippetMethods(fileName) : new List<MethodInfo>();
                    if (methods == null)
                    {
                        Console.WriteLine(what + "not a .NET assembly, nothing added");
                        break;
                    }
                    sequence = new HostSequence(this, sequenceType, sequenceName, fileName, sequenceName, null);
                    RaiseSnippetsChanging();
                    mSnippetFunctions.Add(sequence);
                    AddSnippetFunctions(sequence, methods);
                    RaiseSnippetsChanged();
                    Console.WriteLine(what + "added with " + methods.Count + " functions");
                    break;
                default:
                    Console.WriteLine(what + "not supported, nothing added");
                    break;
            }
            return sequence;
        }

        /// <summary>Removes the sequence; for a snippet entry, every entry of its file.</summary>
        public void RemoveAutomationSequence(IAutomationSequence sequence)
        {
            Console.WriteLine("Remove " + TypeText(sequence.SequenceType) + " \"" + sequence.Name + "\"");
            BindingList<IAutomationSequence> list = GetList(sequence.SequenceType);
            if (list != mSnippetFunctions)
            {
                list.Remove(sequence);
                return;
            }
            RaiseSnippetsChanging();
            for (int index = mSnippetFunctions.Count - 1; index >= 0; --index)
            {
                if (IsSameFile(mSnippetFunctions[index].FileName, sequence.FileName))
                {
                    mSnippetFunctions.RemoveAt(index);
                }
            }
            RaiseSnippetsChanged();
        }

        /// <summary>The folder for new files, with a trailing separator, for every extension.</summary>
        public string GetDefaultPathByFileExtension(string extension)
        {
            string separator = Path.DirectorySeparatorChar.ToString();
            return mFolder.EndsWith(separator, StringComparison.Ordinal) ? mFolder : mFolder + separator;
        }

        /// <summary>
        /// Replaces the snippet functions of the module file with the ones its assembly holds now;
        /// returns their count, or -1 (and no functions) if the file is not a loadable assembly.
        /// </summary>
        public int ReloadSnippetModule(string fileName)
        {
            HostSequence module = null;
            foreach (IAutomationSequence sequence in mSnippetFunctions)
            {
                if (sequence.SequenceType == AutomationSequenceType.eSnippetModule && IsSameFile(sequence.FileName, fileName))
                {
                    module = (HostSequence)sequence;
                }
            }
            if (module == null)
            {
                return -1;
            }

            List<MethodInfo> methods = LoadSnippetMethods(fileName);
            RaiseSnippetsChanging();
            for (int index = mSnippetFunctions.Count - 1; index >= 0; --index)
            {
                IAutomationSequence sequence = mSnippetFunctions[index];
                if (sequence.SequenceType == AutomationSequenceType.eSnippet && IsSameFile(sequence.FileName, fileName))
                {
                    mSnippetFunctions.RemoveAt(index);
                }
            }
            if (methods != null)
            {
                AddSnippetFunctions(module, methods);
            }
            RaiseSnippetsChanged();
            return methods == null ? -1 : methods.Count;
        }

        /// <summary>Makes the list holding the sequence tell its listeners that the sequence changed.</summary>
        public void OnSequenceChanged(IAutomationSequence sequence)
        {
            BindingList<IAutomationSequence> list = GetList(sequence.SequenceType);
            int index = list.IndexOf(sequence);
            if (index >= 0)
            {
                list.ResetItem(index);
            }
        }

        /// <summary>Tells the listeners that every sequence changed, e.g. its permissions after a measurement start.</summary>
        public void OnAllSequencesChanged()
        {
            foreach (BindingList<IAutomationSequence> list in new[] { mMacros, mVisualSequences, mSnippetFunctions })
            {
                for (int index = 0; index < list.Count; ++index)
                {
                    list.ResetItem(index);
                }
            }
        }

        /// <summary>Stops every sequence that is running, paused or recording.</summary>
        public void StopAll()
        {
            foreach (BindingList<IAutomationSequence> list in new[] { mMacros, mVisualSequences, mSnippetFunctions })
            {
                foreach (IAutomationSequence sequence in new List<IAutomationSequence>(list))
                {
                    if (sequence.IsStopAllowed)
                    {
                        sequence.Stop();
                    }
                }
            }
        }

        internal static string TypeText(AutomationSequenceType sequenceType)
        {
            switch (sequenceType)
            {
                case AutomationSequenceType.eMacro:
                    return "macro";
                case AutomationSequenceType.eVisualSequence:
                    return "visual sequence";
                case AutomationSequenceType.eSnippet:
                    return "snippet";
                default:
                    return "snippet module";
            }
        }

        private BindingList<IAutomationSequence> GetList(AutomationSequenceType sequenceType)
        {
            switch (sequenceType)
            {
                case AutomationSequenceType.eMacro:
                    return mMacros;
                case AutomationSequenceType.eVisualSequence:
                    return mVisualSequences;
                default:
                    return mSnippetFunctions;
            }
        }

        private void AddSnippetFunctions(HostSequence module, List<MethodInfo> methods)
        {
            foreach (MethodInfo method in methods)
            {
                string name = method.DeclaringType.Name + "." + method.Name;
                mSnippetFunctions.Add(new HostSequence(this, AutomationSequenceType.eSnippet, name, module.FileName, module.SnippetModuleName, method));
            }
        }

        /// <summary>
        /// Loads the assembly from the file's bytes (so the file stays free for the compiler) and
        /// returns its public static parameterless methods; null if the file is missing or not a
        /// loadable .NET assembly.
        /// </summary>
        private static List<MethodInfo> LoadSnippetMethods(string fileName)
        {
            try
            {
                Assembly assembly = Assembly.Load(File.ReadAllBytes(fileName));
                List<MethodInfo> methods = new List<MethodInfo>();
                foreach (Type type in assembly.GetExportedTypes())
                {
                    foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                    {
                        if (method.GetParameters().Length == 0 && !method.IsSpecialName && !method.ContainsGenericParameters)
                        {
                            methods.Add(method);
                        }
                    }
                }
                return methods;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException
                || ex is NotSupportedException || ex is BadImageFormatException || ex is TypeLoadException || ex is ReflectionTypeLoadException)
            {
                return null;
            }
        }

        private static bool IsSameFile(string first, string second)
        {
            if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(second))
            {
                return false;
            }
            StringComparison comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return string.Equals(FullPath(first), FullPath(second), comparison);
        }

        private static string FullPath(string path)
        {
            try
            {
                return Path.GetFullPath(path);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException || ex is PathTooLongException || ex is System.Security.SecurityException)
            {
                return path;
            }
        }

        private void RaiseSnippetsChanging()
        {
            if (SnippetsChanging != null)
            {
                SnippetsChanging(this, EventArgs.Empty);
            }
        }

        private void RaiseSnippetsChanged()
        {
            if (SnippetsChanged != null)
            {
                SnippetsChanged(this, EventArgs.Empty);
            }
        }
    }
}
