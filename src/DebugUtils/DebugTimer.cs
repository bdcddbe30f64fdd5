/*
 * Times a using-scope only when a debugger is attached: construction starts a stopwatch and
 * Dispose stops it.
 */
namespace DebugUtils {
  using System.Diagnostics;

  public class DebugTimer : System.IDisposable {
    private Stopwatch _timer;
    private readonly string _message;

    public DebugTimer(string message) {
      this._message = message;
      if (Debugger.IsAttached) {
        this._timer = Stopwatch.StartNew();
      }
    }

    public void Dispose() {
      // The timer stays null when no debugger was attached.
      if (this._timer != null) {
        this._timer.Stop();
      }
    }
  }
}
