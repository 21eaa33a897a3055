/*
 * Keeps the plug-in form instances the host has created and hands them out by type name. GetForm
 * first reuses a listed form whose hidden/non-hidden state matches the request, and otherwise
 * calls GetNewForm. GetNewForm resolves the type name through a lazily built cache seeded from the
 * host assembly, falling back to the assemblies held by PlugInMgr. It then picks a supported
 * constructor, creates the form by reflection, applies the current theme and adds it to the list.
 * HideForms and ChangeFormStyle let callers hide the visible forms and later show that same set
 * again. ClearForms closes everything and drops the type cache, so the next lookup rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    internal class PlugInFormList
    {
        readonly Application _app;
        /// <summary>
        /// Forms in creation order; a form stays here until RemoveForm or ClearForms takes it out.
        /// </summary>
        readonly TypedClassList<IPlugInForm> _formList;

        /// <summary>
        /// Full type name to form class; null until the first GetNewForm call and again after
        /// ClearForms.
        /// </summary>
        Dictionary<string, Type> _knownFormTypes;

        internal PlugInFormList(Application app)
        {
            _app = app;
            _formList = new TypedClassList<IPlugInForm>();
        }

        static PlugInMgr PlugInMgr
        {
            get { return Application.PlugInMgr; }
        }

        internal IPlugInForm this[int index]
        {
            get
            {
                return _formList[index];
            }
        }

        internal int Count
        {
            get { return _formList.Count; }
        }

        /// <summary>
        /// Closes in two passes: forms that are not hidden go first, then everything still listed.
        /// The index check guards against the list shrinking while a form is being closed.
        /// </summary>
        public void ClearForms()
        {
            for (int i = _formList.Count - 1; i >= 0; i--)
                if ((i < _formList.Count) && (_formList[i].FormState != PlugInFormState.Hidden))
                    _formList[i].CloseForm();

            for (int i = _formList.Count - 1; i >= 0; i--)
                if (i < _formList.Count)
                    _formList[i].CloseForm();

            _formList.Clear();
            _knownFormTypes = null;
        }

        /// <summary>
        /// GetInterface matches by the interface's full name. Dictionary.Add throws on a duplicate
        /// key, but this only runs on a freshly created dictionary.
        /// </summary>
        void LoadPlugInFormTypes(Assembly assembly)
        {
            foreach (Type t in assembly.GetTypes())
                if (t.GetInterface(typeof (IPlugInForm).ToString()) != null)
                    _knownFormTypes.Add(t.FullName, t);
        }

        private void CheckKnownPlugInFormTypes()
        {
            if (_knownFormTypes == null)
            {
                _knownFormTypes = new Dictionary<string, Type>();
                // Only the host's own assembly (the one defining Application) is scanned up front;
                // plug-in assemblies are searched on demand in GetNewForm.
                LoadPlugInFormTypes(Assembly.GetAssembly(typeof (Application)));
            }
        }

        /// <summary>
        /// With hidden true, only an existing hidden form of that type is reused; with false, only
        /// a non-hidden one. The CustomForms event is raised only when a new form is created.
        /// </summary>
        public IPlugInForm GetForm(string formType, IExtensibleApplication ownerApp, IPlugInFormParams formParams, bool hidden)
        {
            IPlugInForm plugInForm = FindForm(formType, hidden);
            if (plugInForm == null)
            {
                using (PlugInErrorContext.Enter())
                {
                    plugInForm = GetNewForm(formType, ownerApp, formParams);
                    _app.RaiseFormsEvent(ownerApp, new ExtensibleFormsEventArgsCode(ExtensibleFormsEventType.Custom, plugInForm));
                }
            }

            return plugInForm;
        }

        public IPlugInForm GetNewForm(string formType, IExtensibleApplication owner, IPlugInFormParams formParams)
        {
            CheckKnownPlugInFormTypes();

            Type t;
            Type formClass = _knownFormTypes.TryGetValue(formType, out t) ? t : null;

            // Scans the plug-in assemblies in manager order, and the first type that implements
            // IPlugInForm wins and is cached. A same-named type that does not implement it is
            // discarded and the scan continues.
            if (formClass == null)
                for (int i = 0; i < PlugInMgr.Count; i++)
                {
                    formClass = PlugInMgr[i].Assembly.GetType(formType, false);

                    if (formClass != null)
                    {
                        if (formClass.GetInterface(typeof (IPlugInForm).ToString()) != null)
                        {
                            _knownFormTypes.Add(formClass.FullName, formClass);
                            break;
                        }

                        formClass = null;
                    }
                }

            if (formClass == null)
                throw new PlugInFormNotFoundException(null, formType);

            // The form receives the adapter registered under the file location of the assembly
            // that defines the form. When no adapter is registered there, the caller's owner is
            // used instead.
            string plugInLocation = formClass.Assembly.Location;

            IExtensibleApplication plugInApp = PlugInMgr[plugInLocation];
            if (plugInApp == null)
                plugInApp = owner;

            ConstructorInfo[] constructors = formClass.GetConstructors();
            if (constructors == null || constructors.Length == 0)
                throw new NotImplementedException(formType + Data.Translate.LANG_MSG_15_092);

            object[] plugInParams = null;

            // Constructor preference needs exact parameter types: (IExtensibleApplication,
            // IPlugInFormParams) first, then (IExtensibleApplication) alone, in which case
            // formParams is not passed. Any other signature ends in NotImplementedException.
            foreach (ConstructorInfo constructor in constructors)
            {
                ParameterInfo[] constructorParams = constructor.GetParameters();
                if (constructorParams != null && constructorParams.Length == 2 &&
                    constructorParams[0].ParameterType == typeof (IExtensibleApplication) &&
                    constructorParams[1].ParameterType == typeof (IPlugInFormParams))
                {
                    plugInParams = new object[2];
                    plugInParams[0] = plugInApp;
                    plugInParams[1] = formParams;
                    break;
                }
            }
            if (plugInParams == null)
            {
                foreach (ConstructorInfo constructor in constructors)
                {
                    ParameterInfo[] constructorParams = constructor.GetParameters();
                    if (constructorParams != null && constructorParams.Length == 1 &&
                        constructorParams[0].ParameterType == typeof (IExtensibleApplication))
                    {
                        plugInParams = new object[1];
                        plugInParams[0] = plugInApp;
                        break;
                    }
                }
            }
            if (plugInParams == null)
                throw new NotImplementedException(string.Format(Data.Translate.LANG_MSG_15_093, formClass));

            IPlugInForm result = (IPlugInForm) Activator.CreateInstance(formClass, plugInParams);
            result.SetTheme(Application.Theme);

            _formList.Add(result);
            return result;
        }

        /// <summary>
        /// Type.ToString gives the namespace-qualified name for non-generic types, so formType must
        /// be the full name. Returns the first match in creation order whose state fits, or null if
        /// none does.
        /// </summary>
        internal IPlugInForm FindForm(string formType, bool hidden)
        {
            foreach (IPlugInForm plugInForm in _formList)
                if (plugInForm.GetType().ToString() == formType)
                {
                    if (hidden)
                    {
                        if (plugInForm.FormState == PlugInFormState.Hidden)
                            return plugInForm;
                    }
                    else
                    {
                        if (plugInForm.FormState != PlugInFormState.Hidden)
                            return plugInForm;
                    }
                }
            return null;
        }

        /// <summary>
        /// Does nothing when the form is not listed.
        /// </summary>
        public void RemoveForm(IPlugInForm plugInForm)
        {
            if (_formList.Contains(plugInForm))
                _formList.Remove(plugInForm);
        }

        /// <summary>
        /// Static; shows each given form again through the main form, for example the list
        /// HideForms returned.
        /// </summary>
        internal static void ChangeFormStyle(TypedClassList<IPlugInForm> forms)
        {
            foreach (IPlugInForm plugInForm in forms)
            {
                Application.MainForm.ShowForm(plugInForm);
            }
        }

        /// <summary>
        /// Only forms in the Visible state are hidden and returned; other non-hidden states are
        /// left alone. Because the loop runs backwards, the returned list is in reverse creation
        /// order.
        /// </summary>
        internal TypedClassList<IPlugInForm> HideForms()
        {
            var hiddenForms = new TypedClassList<IPlugInForm>();
            for (int i = _formList.Count - 1; i >= 0; i--)
            {
                var plugInForm = _formList[i];
                if (plugInForm.FormState == PlugInFormState.Visible)
                {
                    plugInForm.HideForm();
                    hiddenForms.Add(plugInForm);
                }
            }
            return hiddenForms;
        }
    }
}
