/*
 * Holds six display format strings that start from fixed defaults, and raises the application's
 * ChangeSettings event whenever one of them actually changes.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
  [ComVisible(false)]
  public class DisplaySettings : IDisplaySettings
  {
    private readonly Application _app;
    private string _numericFormat;
    private string _dateTimeFormat;
    private string _currencyFormat;
    private string _dateFormat;
    private string _timeFormat;
    private string _integerFormat;

    internal DisplaySettings(Application app)
    {
      // A .NET custom pattern with up to six decimals and trailing zeros dropped, so 2.50 shows as
      // 2.5 and 1.1234567 as 1.123457.
      _numericFormat = "0.######";
      _dateTimeFormat = "yyyy-MM-dd HH:mm:ss";
      // Always two decimals, so 3 shows as 3.00.
      _currencyFormat = "0.00";
      _dateFormat = "yyyy-MM-dd";
      _timeFormat = @"HH:mm:ss";
      _integerFormat = "0";
      _app = app;
    }

    /// <summary>
    /// Every setter goes through here, so listeners to the application's ChangeSettings event hear
    /// about each effective change.
    /// </summary>
    private void RaiseChangeEvent()
    {
      _app.RaiseEvent(AppEventType.ChangeSettings);
    }

    public string NumericFormat
    {
      get { return _numericFormat; }
      set
      {
        // String inequality compares by value, so assigning an identical format raises no event;
        // every setter below repeats this guard.
        if (_numericFormat != value)
        {
          _numericFormat = value;
          this.RaiseChangeEvent();
        }
      }
    }

    public string DateTimeFormat
    {
      get { return _dateTimeFormat; }
      set
      {
        if (_dateTimeFormat != value)
        {
          _dateTimeFormat = value;
          this.RaiseChangeEvent();
        }
      }
    }

    public string CurrencyFormat
    {
      get { return _currencyFormat; }
      set
      {
        if (_currencyFormat != value)
        {
          _currencyFormat = value;
          this.RaiseChangeEvent();
        }
      }
    }

    public string DateFormat
    {
      get { return _dateFormat; }
      set
      {
        if (_dateFormat != value)
        {
          _dateFormat = value;
          this.RaiseChangeEvent();
        }
      }
    }

    public string TimeFormat
    {
      get { return _timeFormat; }
      set
      {
        if (_timeFormat != value)
        {
          _timeFormat = value;
          this.RaiseChangeEvent();
        }
      }
    }

    public string IntegerFormat
    {
      get { return _integerFormat; }
      set
      {
        if (_integerFormat != value)
        {
          _integerFormat = value;
          this.RaiseChangeEvent();
        }
      }
    }
  }
}
