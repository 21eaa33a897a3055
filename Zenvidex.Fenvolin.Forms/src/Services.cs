/*
 * Adapts framework features to small service interfaces. ResourceService opens a .resx file for
 * writing and returns it wrapped in ResourceWriter2. ApplicationService reads the Windows Forms
 * startup and user data paths, and WaitCursorService hands out wait cursor scopes. Each adapter
 * forwards straight to the underlying API and keeps no state beyond the wrapped writer.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms.Controls;
using Zenvidex.Fenvolin.Tools;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using Zenvidex.Fenvolin.Base;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms {
    public sealed class ResourceService : IResourceService {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IResourceWriter2 OpenFile(string fileName) {
            // The ResXResourceWriter is created here but owned by the returned wrapper, so the
            // caller must Dispose that wrapper to close the file.
            return new ResourceWriter2(new ResXResourceWriter(fileName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceService() {
        }
    }
    public sealed class ResourceWriter2 : IResourceWriter2, IDisposable {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceWriter2(ResXResourceWriter writer) {
            _writer = writer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {
            _writer.Dispose();
        }

        /// <summary>
        /// Forwards to ResXResourceWriter.Generate, which writes the resources collected so far to
        /// the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Generate() {
            _writer.Generate();
        }

        private readonly ResXResourceWriter _writer;
    }
    public sealed class ApplicationService : IApplicationService {
        public string StartupPath {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return System.Windows.Forms.Application.StartupPath; }
        }
        public string UserAppDataPath {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return System.Windows.Forms.Application.UserAppDataPath; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ApplicationService() {
        }
    }
    public sealed class WaitCursorService : IWaitCursor {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDisposable Enter() {
            return WaitCursor.Enter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitCursorService() {
        }
    }
}
