/*
 * Defines the sessions view, one row per logon of a user to the application. The constructor
 * registers eleven columns in order: an identifier and an integer spid, then the host, user,
 * employee notation and application names as text. After those come the logon and logout times, a
 * duration, a Boolean completed flag and an integer IsCurrent value. The properties return those
 * columns unchanged, so queries can filter sessions by user, host or time range.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Views {
  [ComVisible(false)]
  [ViewId(Zenvidex.Fenvolin.QB.Views.Sessions)]
  public sealed class Sessions : ViewBase {
    private readonly SourceColumn idColumn;
    private readonly SourceColumn spidColumn;
    private readonly SourceColumn hostNameColumn;
    private readonly SourceColumn userNameColumn;
    private readonly SourceColumn employeeNotationColumn;
    private readonly SourceColumn applicationNameColumn;
    private readonly SourceColumn logonTimeColumn;
    private readonly SourceColumn logoutTimeColumn;
    private readonly SourceColumn durationColumn;
    private readonly SourceColumn completedColumn;
    private readonly SourceColumn isCurrentColumn;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
    public Sessions(SelectQueryBase owner, string alias) : base(owner, alias) {
      RuntimeProtection.Initialize();
      idColumn = AddColumn(StringDecryptor.Decrypt(31818), PropertyType.Identifier);
      // spid is an Integer column, and its property keeps the lower-case name spid as it stands.
      spidColumn = AddColumn(StringDecryptor.Decrypt(41782), PropertyType.Integer);
      hostNameColumn = AddColumn(StringDecryptor.Decrypt(37480), PropertyType.Text);
      userNameColumn = AddColumn(StringDecryptor.Decrypt(41794), PropertyType.Text);
      // The employee notation is a text column of the session row itself, next to the user name.
      employeeNotationColumn = AddColumn(StringDecryptor.Decrypt(41814), PropertyType.Text);
      applicationNameColumn = AddColumn(StringDecryptor.Decrypt(41850), PropertyType.Text);
      // LogonTime and LogoutTime are DateTime columns, so a query can pick the sessions in a time
      // range by comparing against them.
      logonTimeColumn = AddColumn(StringDecryptor.Decrypt(41884), PropertyType.DateTime);
      logoutTimeColumn = AddColumn(StringDecryptor.Decrypt(41906), PropertyType.DateTime);
      durationColumn = AddColumn(StringDecryptor.Decrypt(41930), PropertyType.DateTime);
      completedColumn = AddColumn(StringDecryptor.Decrypt(41950), PropertyType.Boolean);
      // IsCurrent is an Integer column, so conditions on it compare numbers, for example equal to
      // 1, rather than true or false.
      isCurrentColumn = AddColumn(StringDecryptor.Decrypt(41972), PropertyType.Integer);
    }

    public SourceColumn ID {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return idColumn;
      }
    }

    public SourceColumn spid {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return spidColumn;
      }
    }

    public SourceColumn HostName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return hostNameColumn;
      }
    }

    public SourceColumn UserName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return userNameColumn;
      }
    }

    public SourceColumn EmployeeNotation {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return employeeNotationColumn;
      }
    }

    public SourceColumn ApplicationName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return applicationNameColumn;
      }
    }

    public SourceColumn LogonTime {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return logonTimeColumn;
      }
    }

    public SourceColumn LogoutTime {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return logoutTimeColumn;
      }
    }

    public SourceColumn Duration {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return durationColumn;
      }
    }

    public SourceColumn Completed {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return completedColumn;
      }
    }

    /// <summary>
    /// IsCurrent is the last column registered. A new column needs a readonly field, an AddColumn
    /// call in the constructor and a getter like these.
    /// </summary>
    public SourceColumn IsCurrent {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return isCurrentColumn;
      }
    }
  }
}
