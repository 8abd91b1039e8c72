/*
 * Collects usage telemetry for a WPF application and sends it to a pluggable sender on a
 * background thread. TelemetryController queues events in a blocking collection. A single dispatch
 * thread drains that collection in batches and forwards each batch to the current
 * ITelemetrySender; until a sender is set, a no-op sender discards everything. UiTelemetryTracker
 * hooks routed click, selection and text-change events on a window or control, builds a short
 * event name from the parent and the element, and caches the resulting TelemetryEvent per element.
 * TelemetryTextValueFormatter shortens and cleans those names, and TelemetryUiProperties lets
 * markup name an element, opt it out, or leave the selected item out of list names.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace CybeVel.DataAnalytics
{
    /// <summary>
    /// Default sender: both overloads complete at once and discard the events.
    /// TelemetryController.IsEmpty treats this type as meaning no sender is configured.
    /// </summary>
    internal class EmptyTelemetrySender : ITelemetrySender
    {
        public Task Send(TelemetryEvent e)
        {
            return Task.CompletedTask;
        }

        public Task Send(IEnumerable<TelemetryEvent> events)
        {
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A process-wide static pipeline: callers on any thread enqueue with Send, the dispatch thread
    /// forwards batches to the sender, and Shutdown drains the queue and stops. The sender is read
    /// once per batch, so each batch goes to whichever sender is set when it is sent.
    /// </summary>
    public class TelemetryController
    {
        /// <summary>
        /// Marked as a background thread, so it does not keep the process alive if Shutdown is
        /// never called.
        /// </summary>
        private static readonly Thread _dispatchThread;
        private static bool _isShutdown;
        /// <summary>
        /// Volatile so the dispatch thread sees a sender swapped in by SetTelemetrySender without
        /// any locking.
        /// </summary>
        private static volatile ITelemetrySender _instance = new EmptyTelemetrySender();
        /// <summary>
        /// Created without a bound, so TryAdd in Send returns at once and is not refused for lack
        /// of capacity.
        /// </summary>
        private static readonly BlockingCollection<TelemetryEvent> _queue =
            new BlockingCollection<TelemetryEvent>();

        /// <summary>
        /// Runs on first use of TelemetryController, so the dispatch thread exists before any event
        /// can be queued. The GUID suffix gives each started thread a distinct name.
        /// </summary>
        static TelemetryController()
        {
            _dispatchThread = new Thread(ProcessQueue) { IsBackground = true };
            _dispatchThread.Name = String.Format("IxsatoTelemetryDispatchThread{0:N}", Guid.NewGuid());
            _dispatchThread.Start();
        }

        /// <summary>
        /// Blocks in GetConsumingEnumerable until an event arrives, then takes every event already
        /// waiting without blocking, so a burst becomes one Send call. For example, with five
        /// events queued, one comes from the enumerator and four from TryTake. The loop ends only
        /// after CompleteAdding has been called and the queue is empty.
        /// </summary>
        private static void ProcessQueue()
        {
            foreach (TelemetryEvent e in _queue.GetConsumingEnumerable())
            {
                List<TelemetryEvent> events = new List<TelemetryEvent> { e };

                while (_queue.TryTake(out TelemetryEvent e2))
                {
                    events.Add(e2);
                }

                // Wait sends batches one at a time and in order. Any exception from the sender is
                // swallowed, so a failing sender cannot end the dispatch loop.
                try
                {
                    _instance.Send(events).Wait();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// True while no real sender is set. UiTelemetryTracker.AttachElementTracking attaches
        /// nothing in that case, so the sender must be set before trackers are attached.
        /// </summary>
        public static bool IsEmpty()
        {
            return _instance is EmptyTelemetrySender;
        }

        /// <summary>
        /// A null sender falls back to the no-op sender, so _instance is never null.
        /// </summary>
        public static void SetTelemetrySender(ITelemetrySender sender)
        {
            _instance = sender ?? new EmptyTelemetrySender();
        }

        /// <summary>
        /// The order matters. CompleteAdding lets the consuming loop finish once it has drained
        /// what is queued, and Join waits for that last batch to be sent. Only then is the
        /// collection disposed and the sender reset. Any later call returns at the first check.
        /// </summary>
        public static void Shutdown()
        {
            if (_isShutdown)
            {
                return;
            }
            _isShutdown = true;
            _queue.CompleteAdding();
            _dispatchThread.Join();
            _queue.Dispose();
            _instance = new EmptyTelemetrySender();
        }

        /// <summary>
        /// Returns immediately without waiting for delivery. Null events, and events sent once
        /// Shutdown has begun, are dropped.
        /// </summary>
        public static void Send(TelemetryEvent e)
        {
            try
            {
                if (e == null || _queue.IsAddingCompleted)
                {
                    return;
                }
                _queue.TryAdd(e);
            }
            catch (InvalidOperationException)
            {
                // Shut down meanwhile: the queue is completed or disposed.
            }
        }

        /// <summary>
        /// Enqueues the items one by one, so the dispatch thread may split them across batches or
        /// mix them with events from other callers.
        /// </summary>
        public static void Send(IEnumerable<TelemetryEvent> events)
        {
            try
            {
                if (events == null || _queue.IsAddingCompleted)
                {
                    return;
                }
                foreach (TelemetryEvent e in events)
                {
                    _queue.TryAdd(e);
                }
            }
            catch (InvalidOperationException)
            {
                // Shut down meanwhile: the queue is completed or disposed.
            }
        }

        /// <summary>
        /// CreateCommand calls Equals on result, so a null result throws here before anything is
        /// queued.
        /// </summary>
        public static void SendCommand(string eventName, string result, string additionalInfo = "None")
        {
            Send(TelemetryEvent.CreateCommand(eventName, result, additionalInfo));
        }

    }

    /// <summary>
    /// Event type.
    /// </summary>
    public class TelemetryEvent
    {
        public string Name { get; }

        public string Source { get; }

        public string AdditionalInfo { get; }

        /// <summary>
        /// CreateCommand sets 1 for success and 0 otherwise; Create passes through whatever status
        /// the caller gives.
        /// </summary>
        public int Status { get; }

        /// <summary>
        /// Every factory sets 1, and this is the only property that can change after construction.
        /// </summary>
        public int Value { get; set; } = 1;

        private TelemetryEvent() { }

        /// <summary>
        /// A blank or whitespace additionalInfo is stored as "None". For example, the tracker's
        /// empty formatted info arrives here as "None".
        /// </summary>
        private TelemetryEvent(string name, string source, string additionalInfo, int status, int value)
        {
            Name = name;
            Source = source;
            AdditionalInfo = String.IsNullOrWhiteSpace(additionalInfo) ? "None" : additionalInfo;
            Status = status;
            Value = value;
        }

        /// <summary>
        /// Contruct new telemetry system command event record.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="additionalInfo">The input parameters of the command.</param>
        /// <param name="status">The execution state should be 1 = Succeeded or 0 = Cancelled or 0 = Failed.</param>
        /// <returns></returns>
        public static TelemetryEvent Create(string name, string additionalInfo, int status = 1)
        {
            // Source is left empty and name is used as given, whereas CreateCommand reformats the
            // name.
            return new TelemetryEvent(name, string.Empty, additionalInfo, status, 1);
        }

        /// <summary>
        /// Contruct new telemetry system command event record.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="result">The execution result; "Succeeded" gives status 1, anything else 0.</param>
        /// <param name="additionalInfo">The input parameters of the command.</param>
        /// <returns></returns>
        public static TelemetryEvent CreateCommand(string name, string result, string additionalInfo = "None")
        {
            // The comparison ignores case: "succeeded" and "SUCCEEDED" both give status 1, while
            // "Failed" or "Cancelled" give 0.
            return new TelemetryEvent(TelemetryTextValueFormatter.FormatCommandName(name), string.Empty, additionalInfo, result.Equals("Succeeded", StringComparison.OrdinalIgnoreCase) ? 1 : 0, 1);
        }

    }

    /// <summary>
    /// Format telemetry text values
    /// </summary>
    public static class TelemetryTextValueFormatter
    {
        /// <summary>
        /// Characters dropped from UI names and additional info. The set includes space, '_' and
        /// line breaks, so multi-word text is run together.
        /// </summary>
        private static readonly HashSet<char> _invalidSymbols = new HashSet<char>("\\:;{}[]|<>?'~_-() /\n\r$");

        /// <summary>
        /// Each word is removed with an ordinal, case-sensitive replacement, in this order. The
        /// order matters: "MainViewModel" loses "ViewModel" and becomes "Main", whereas removing
        /// "MainView" first would leave "Model".
        /// </summary>
        private static readonly string[] _excludedWords = {"TreeViewNodeProvider", "DisplayNameKey", "CustomConnectionBase", "RuleParameterExtended", "NameIRuleParameterProviderExtended",
                                                            "ScrollerWINDOWWIDTH", "String", "TextNotes", "VConnectionsrule", "TreeWindowTab", "VM", "ViewModel", "MainView", "treenode"};

        /// <summary>
        /// Keys are all lower case because matches are lowered before lookup. Plural and singular
        /// forms often share one short form.
        /// </summary>
        private static Dictionary<string, string> _abbriaviationMap = new Dictionary<string, string> {
            {"point", "Pt"},
            {"line", "Ln"},
            {"curve", "Crv"},
            {"face", "Fc"},
            {"based", "Bsd"},
            {"side", "Sd"},
            {"opening", "Op"},
            {"offset", "Oft"},
            {"level", "Lvl"},
            {"nailing", "Nl"},
            {"nail", "Nl"},
            {"part", "Pa"}, {"parts", "Pa" },
            {"families", "Fms"}, { "family", "Fm" },
            {"categories", "Cats"}, {"category", "Cat" },
            {"filter", "Flt"},
            {"types", "Tp"}, {"type", "Tp" },
            {"groups", "Gp"}, {"group", "Gp" },
            {"configurations", "Cfg"}, {"configuration", "Cfg" }, { "configs", "Cfg"},  { "config", "Cfg"},
            {"placement", "Plc"}, { "place", "Plc" },
            {"expander", "Exp"},
            {"connections", "Cnn"}, { "connection", "Cnn"},
            {"selection", "Sel"}, { "select", "Sel"},
            {"tab", "Tb"},
            {"manage", "Mng"},
            {"main", "Mn"},
            {"menu", "M"},
            {"items", "I"}, {"item", "I"},
            {"rulew", "Rl"}, {"rule", "Rl"},
            {"parameters", "Prms"}, { "parameter", "Prm" },
            {"information", "Inf"},
            {"description", "Dsc"},
            {"window", "Wdw"},
            {"dialog", "Dlg"},
            {"control", "Ctrl"},
            {"button", "Btn"},
            {"toggle", "Tgl"},
            {"checkbox", "Chk"},
            {"combobox", "Cb"},
            {"browser", "Brw"}, { "browse", "Brw"},
            {"layout", "Lyt"},
        };

        /// <summary>
        /// Removes "View" unless it is followed by "s": "TreeView" becomes "Tree" but "Views"
        /// stays. Matching is case-sensitive.
        /// </summary>
        private static readonly Regex _viewRegex = new Regex("View(?!s)", RegexOptions.Compiled);

        /// <summary>
        /// Traced with "Command: Open File". Non-word characters become '_', giving
        /// "Command__Open_File", and runs of '_' collapse to "Command_Open_File". The cap and trim
        /// leave it unchanged. The case-insensitive "command" prefix is removed, leaving
        /// "_Open_File", and "Cmd" is appended to give "_Open_FileCmd". A name such as "cOpen"
        /// loses its leading lower-case 'c' and becomes "OpenCmd".
        /// </summary>
        public static string FormatCommandName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            string updated = Regex.Replace(name, "[\\W]", "_");
            updated = Regex.Replace(updated, "_+", "_");
            updated = First40(updated);
            updated = updated.Trim('_');
            if (updated.StartsWith("command", StringComparison.OrdinalIgnoreCase))
            {
                updated = updated.Substring("command".Length);
            }
            // An ordinal, case-sensitive check, so an upper-case 'C' is kept.
            if (updated.StartsWith("c"))
            {
                updated = updated.Substring(1);
            }
            // The 40-character cap was applied before this suffix, so the result can be up to 43
            // characters long.
            if (!updated.EndsWith("Cmd"))
            {
                updated += "Cmd";
            }
            return updated;
        }

        /// <summary>
        /// Symbols and excluded words are stripped before the 40-character cap, so the cap counts
        /// only the characters that are kept.
        /// </summary>
        public static string FormatUiElementName(string name)
        {
            if (name == null)
            {
                return null;
            }
            return First40(name.RemoveInvalidSymbols().RemoveExcludedWords()).Trim('_');
        }

        /// <summary>
        /// Keeps only the text after the last '.'. A type name such as
        /// "Sample.Settings.SettingsViewModel" becomes "SettingsViewModel", then "Settings" once
        /// excluded words are removed. A null parent gives an empty string.
        /// </summary>
        public static string FormatParentName(string parent)
        {
            string parentName = parent?.Split('.').LastOrDefault() ?? "";

            return FormatUiElementName(parentName);
        }

        /// <summary>
        /// Cuts each word to three letters, joins them with no separator and adds the suffix, so
        /// "Open File" gives "OpeFilBtn".
        /// </summary>
        public static string FormatButtonName(string button)
        {
            return FormatUiElementName(button.MakeAbbreviations("", 3, true) + "Btn");
        }

        public static string FormatToggleButtonName(string button)
        {
            return FormatUiElementName(button.MakeAbbreviations("", 3, true) + "Tgl");
        }

        public static string FormatCheckBoxNameChecked(string button)
        {
            return FormatUiElementName(button.MakeAbbreviations("", 3, true) + "Chk");
        }

        public static string FormatCheckBoxNameUnchecked(string button)
        {
            // The suffix "UnChk" differs from the checked form's, so the two states of one check
            // box report different names.
            return FormatUiElementName(button.MakeAbbreviations("", 3, true) + "UnChk");
        }

        /// <summary>
        /// Like FormatUiElementName, but capped at 100 characters instead of 40. Null stays null.
        /// </summary>
        public static string FormatAdditionalInfo(string text)
        {
            if (text == null)
            {
                return null;
            }
            return First100(text.RemoveInvalidSymbols().RemoveExcludedWords()).Trim('_');
        }

        /// <summary>
        /// Copies every character that is not in _invalidSymbols. The pair check skips the first
        /// '_' of a pair, and '_' is itself in the set, so no underscore is kept: "a__b" and "a_b"
        /// both give "ab".
        /// </summary>
        private static string RemoveInvalidSymbols(this string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            StringBuilder builder = new StringBuilder(name.Length);
            for (int i = 0; i < name.Length; i++)
            {
                //Remove double uderscore
                if (name[i] == '_' && i + 1 < name.Length && name[i + 1] == '_')
                {
                    i++;
                }
                else if (!_invalidSymbols.Contains(name[i]))
                {
                    builder.Append(name[i]);
                }
            }
            return builder.ToString();
        }

        private static string RemoveExcludedWords(this string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            StringBuilder builder = new StringBuilder(name);

            // StringBuilder.Replace is ordinal and case-sensitive, so a lower-case "viewmodel" is
            // kept.
            foreach (string word in _excludedWords)
            {
                builder = builder.Replace(word, "");
            }
            // Trim removes only surrounding whitespace. This matters to MakeAbbreviations, where
            // spaces still separate words.
            return _viewRegex.Replace(builder.ToString(), "").Trim();
        }

        /// <summary>
        /// Cuts the string to at most 40 characters. Null or empty input gives an empty string,
        /// never null.
        /// </summary>
        public static string First40(this string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }
            return name.Length > 40 ? name.Substring(0, 40) : name;
        }

        public static string First100(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            return text.Length > 100 ? text.Substring(0, 100) : text;
        }

        /// <summary>
        /// Builds one alternation of all keys, longest first. Alternatives are tried left to right,
        /// so without this ordering "part" would match inside "parts" and "nail" inside "nailing".
        /// Matching ignores case and also works inside words: "Selection" becomes "Sel" and
        /// "Parameters" becomes "Prms". The pattern is rebuilt on every call.
        /// </summary>
        private static string ApplyAbbriavationsMap(this string input)
        {
            string words = String.Join("|", _abbriaviationMap.Keys
                .OrderByDescending(k => k.Length)
                .Select(Regex.Escape));

            return Regex.Replace(input,
                words,
                match =>
                {
                    string result;
                    return _abbriaviationMap.TryGetValue(match.Value.ToLower(), out result)
                    ? result
                    : match.Value;
                },
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        }

        /// <summary>
        /// Traced with "OpenFileDialog". The text has no symbols or spaces, so it is split before
        /// each capital. Split yields an empty first piece, which Trim removes, leaving "Open File
        /// Dialog". The map turns "Dialog" into "Dlg", and each word is cut to three letters. With
        /// noJoinSymbol this gives "OpeFilDlg"; with the default it gives "Ope_Fil_Dlg".
        /// </summary>
        public static string MakeAbbreviations(this string text,
                                        string postFix = "",
                                        int length = 3,
                                        bool noJoinSymbol = false)
        {
            string updated = Regex.Replace(text, "[\\W]", "_");
            updated = Regex.Replace(updated, "_+", " ");
            updated = updated.RemoveExcludedWords();
            // Camel-case splitting happens only when no separator was found. Text that already had
            // spaces or symbols keeps its words as given.
            if (!updated.Contains(" "))
            {
                updated = string.Join(" ", Regex.Split(updated, "(?=[A-Z])")).Trim();
            }
            updated = updated.ApplyAbbriavationsMap().Trim();
            string join = noJoinSymbol ? "" : "_";
            // Removing an excluded word can leave a double space, which produces an empty word.
            // Math.Min keeps Substring in range for empty words and for words shorter than length.
            return string.Join(join, updated.Split(' ').Select(w => w.Substring(0, Math.Min(length, w.Length)))) + postFix;
        }
    }

    /// <summary>
    /// Class that contains TelemetryName, TelemetryDoNotTrack, TelemetryTrackSelectedItem Dependancy Properties.
    /// </summary>
    public static class TelemetryUiProperties
    {
        // Dependancy Property Definition
        public static readonly DependencyProperty TelemetryNameProperty = DependencyProperty.RegisterAttached(
                                                "TelemetryName",
                                                typeof(string),
                                                typeof(TelemetryUiProperties),
                                                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsMeasure));
        /// <summary>
        /// When true on an element, button clicks and selector selections from it are skipped. The
        /// skip is cached per element.
        /// </summary>
        public static readonly DependencyProperty TelemetryDoNotTrackProperty = DependencyProperty.RegisterAttached(
                                                "TelemetryDoNotTrack",
                                                typeof(bool),
                                                typeof(TelemetryUiProperties),
                                                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure));
        /// <summary>
        /// Defaults to true. When false on a selector, its selections are named without the chosen
        /// item, so one cached event is reused for all of them.
        /// </summary>
        public static readonly DependencyProperty TelemetryTrackSelectedItemProperty = DependencyProperty.RegisterAttached(
                                                "TelemetryTrackSelectedItem",
                                                typeof(bool),
                                                typeof(TelemetryUiProperties),
                                                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure));

        ///<summary> TelemetryName Dependancy Property method: Gets the telemetry name of dependency object. </summary>
        public static string GetTelemetryName(DependencyObject obj)
        {
            return (string)obj.GetValue(TelemetryNameProperty);
        }

        ///<summary> TelemetryName Dependancy Property method: Sets the telemetry name of dependency object. </summary>
        public static void SetTelemetryName(DependencyObject obj, string value)
        {
            obj.SetValue(TelemetryNameProperty, value);
        }

        ///<summary> TelemetryDoNotTrackProperty Dependancy Property method: Gets the telemetry do not track of dependency object. </summary>
        public static bool GetTelemetryDoNotTrack(DependencyObject obj)
        {
            return (bool)obj.GetValue(TelemetryDoNotTrackProperty);
        }

        ///<summary> TelemetryDoNotTrackProperty Dependancy Property method: Sets the telemetry do not track of dependency object. </summary>
        public static void SetTelemetryDoNotTrack(DependencyObject obj, bool value)
        {
            obj.SetValue(TelemetryDoNotTrackProperty, value);
        }

        ///<summary> TelemetryTrackSelectedItem Dependancy Property method: Gets the telemetry track selected item of dependency object. </summary>
        public static bool GetTelemetryTrackSelectedItem(DependencyObject obj)
        {
            return (bool)obj.GetValue(TelemetryTrackSelectedItemProperty);
        }

        ///<summary> TelemetryTrackSelectedItem Dependancy Property method: Sets the telemetry track selected item of dependency object. </summary>
        public static void SetTelemetryTrackSelectedItem(DependencyObject obj, bool value)
        {
            obj.SetValue(TelemetryTrackSelectedItemProperty, value);
        }
    }
    /// <summary>
    /// Tracks one window or control. Init stores the root, SetTrackedElements can narrow what is
    /// tracked, and AttachElementTracking adds routed-event handlers on the root. Each handler
    /// builds a TelemetryEvent for the source element once, caches it, and resends the same
    /// instance on later events, so the name and context are fixed at the first event.
    /// </summary>
    public class UiTelemetryTracker
    {
        private ContentControl _window;
        private HashSet<FrameworkElement> _trackedElements = new HashSet<FrameworkElement>();
        private List<FrameworkElement> _windowElements = new List<FrameworkElement>();
        private bool _addOwner;
        private bool _trackButtonClicks = true;
        private bool _trackToggleButtonClicks = true;
        private bool _trackCheckBox = true;
        private bool _trackTextChanged = true;
        private bool _trackListSelection = true;

        /// <summary>
        /// Finished events per element, reused on later events. Check box entries are written here
        /// but rebuilt on each click.
        /// </summary>
        private Dictionary<object, TelemetryEvent> _trackedButtonEventsDataCache = new Dictionary<object, TelemetryEvent>();
        private Dictionary<object, TelemetryEvent> _trackedSelectorEventsDataCache = new Dictionary<object, TelemetryEvent>();
        private Dictionary<object, TelemetryEvent> _trackedTextBoxEventsDataCache = new Dictionary<object, TelemetryEvent>();

        /// <summary>
        /// Elements found not to be tracked. The button and selection handlers skip an element
        /// recorded here from then on.
        /// </summary>
        private HashSet<object> _invalidButtonsCache = new HashSet<object>();
        private Dictionary<object, string> _trackedElementNameCache = new Dictionary<object, string>();
        private Dictionary<object, string> _trackedParentNameCache = new Dictionary<object, string>();
        private Dictionary<object, bool> _trackedElementNameIsByTelemetryCache = new Dictionary<object, bool>();
        private Dictionary<object, string> _trackedElementAdditionalInfoCache = new Dictionary<object, string>();

        private readonly string _parentSourceName;
        private bool _layoutScanPending;
        private EventHandler _layoutUpdatedHandler;

        /// <summary>
        /// Shared by all trackers and appended to additional info by those created with addOwner.
        /// It is read only when an element's info is first built and cached.
        /// </summary>
        public static string OwnerInfo { get; set; } = "";

        private UiTelemetryTracker(ContentControl window, string parentSourceName = "", bool addOwner = false)
        {
            _window = window;
            _parentSourceName = parentSourceName;
            _addOwner = addOwner;
        }

        /// <summary>
        /// Only creates the tracker; nothing is hooked until AttachElementTracking is called.
        /// </summary>
        public static UiTelemetryTracker Init(ContentControl window, string parentSourceName = "", bool addOwner = false)
        {
            return new UiTelemetryTracker(window, parentSourceName, addOwner);
        }

        /// <summary>
        /// Returns this for chaining. trackTextChanged takes effect only if set before
        /// AttachElementTracking, while the button flags are also read on each click.
        /// </summary>
        public UiTelemetryTracker SetTrackedElements(bool trackButtonClicks,
                                                        bool trackToggleButtonClicks,
                                                        bool trackCheckBox,
                                                        bool trackTextChanged)
        {
            _trackButtonClicks = trackButtonClicks;
            _trackToggleButtonClicks = trackToggleButtonClicks;
            _trackCheckBox = trackCheckBox;
            _trackTextChanged = trackTextChanged;
            return this;
        }

        /// <summary>
        /// Handlers are added with handledEventsToo set, so they still receive events that a
        /// control has already marked handled. Plain, toggle and check box clicks all raise
        /// ButtonBase.ClickEvent and share one handler. Calling this twice adds every handler
        /// twice.
        /// </summary>
        public UiTelemetryTracker AttachElementTracking()
        {
            if (TelemetryController.IsEmpty())
            {
                return this;
            }
            if (_trackButtonClicks || _trackToggleButtonClicks || _trackCheckBox)
            {
                //track button clicks:
                _window.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnButtonClicked), true);
            }
            if (_trackListSelection)
            {
                _window.AddHandler(Selector.SelectedEvent, new RoutedEventHandler(OnListSelectedEvent), true);
            }
            if (_trackTextChanged)
            {
                _window.AddHandler(TextBoxBase.TextChangedEvent, new RoutedEventHandler(OnTextChangedEvent), true);
            }
            return this;
        }

        /// <summary>
        /// Text boxes are named only from TelemetryName; one without it is marked invalid and sends
        /// nothing. With TelemetryName "Search" under the parent "Settings", the event name is
        /// "Settings_Search".
        /// </summary>
        private void OnTextChangedEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(e?.Source is TextBoxBase txtBox))
                {
                    return;
                }

                // After the first change, each later change resends the cached event, so one event
                // is queued per text change.
                if (_trackedTextBoxEventsDataCache.TryGetValue(txtBox, out var eventContext))
                {
                    TelemetryController.Send(eventContext);
                    return;
                }

                string eName = TelemetryUiProperties.GetTelemetryName(txtBox) ?? string.Empty;
                if (string.IsNullOrWhiteSpace(eName))
                {
                    _invalidButtonsCache.Add(txtBox);
                    return;
                }

                string name = $"{GetParentName(txtBox)}_{eName}";
                string additionalInformation = GetAdditionalInformation(txtBox);
                _trackedTextBoxEventsDataCache[txtBox] = TelemetryEvent.Create(
                        name.First40(),
                        additionalInformation,
                        1);
                TelemetryController.Send(_trackedTextBoxEventsDataCache[txtBox]);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Selector.SelectedEvent is raised by the selected item, so the handler works back from
        /// the item to its container. Apart from a Selector that is itself the original source,
        /// only ComboBox items (a ComboBoxItem is a ListBoxItem) and TabControl tab items are
        /// resolved. The name joins the parent, the routed Source if it differs from the selector,
        /// the selector and the chosen item, for example "Settings_Tabs_General", capped at 40
        /// characters.
        /// </summary>
        private void OnListSelectedEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                var source = e?.Source as Selector;
                var listElementName = string.Empty;
                Selector selector = e?.OriginalSource as Selector;

                if (selector == null && e?.OriginalSource is ListBoxItem listBoxItem)
                {
                    // A ListBoxItem not owned by a ComboBox falls back to the nearest ComboBox
                    // above it in the visual tree, and is ignored if there is none.
                    selector = ItemsControl.ItemsControlFromItemContainer(listBoxItem) as ComboBox
                                ?? FindVisualParent<ComboBox>(listBoxItem);
                    listElementName = GetElementName(listBoxItem, out bool _);
                }


                if (selector == null && e?.OriginalSource is TabItem tabItem)
                {
                    selector = ItemsControl.ItemsControlFromItemContainer(tabItem) as TabControl
                                ?? FindVisualParent<TabControl>(tabItem);
                    listElementName = GetElementName(tabItem, out bool _);
                }


                if (selector == null)
                {
                    return;
                }

                // Clearing the item name makes every selection in this selector share one cached
                // event.
                if (!TelemetryUiProperties.GetTelemetryTrackSelectedItem(selector))
                {
                    listElementName = string.Empty;
                }

                // Only events without an item name are cached, because an event that names the
                // item would be wrong for the next selection.
                if (string.IsNullOrWhiteSpace(listElementName) &&
                    _trackedSelectorEventsDataCache.TryGetValue(selector, out var eventContext))
                {
                    TelemetryController.Send(eventContext);
                    return;
                }

                if (_invalidButtonsCache.Contains(selector))
                {
                    return;
                }


                if (TelemetryUiProperties.GetTelemetryDoNotTrack(selector))
                {
                    _invalidButtonsCache.Add(selector);
                    return;
                }

                bool isTelemetryName;
                string elementName = GetElementName(selector, out isTelemetryName);

                if (string.IsNullOrWhiteSpace(elementName))
                {
                    _invalidButtonsCache.Add(selector);
                    return;
                }

                string parentName = GetParentName(selector);
                // Empty when the routed Source is missing or is the selector itself, so the
                // selector's name is not repeated.
                string srcElementName = source == null ? string.Empty : source.Equals(selector) ? string.Empty : GetElementName(source, out bool _);

                string uiTelemtryName = string.IsNullOrWhiteSpace(srcElementName)
                                                    ? $"{parentName}_{elementName}"
                                                    : $"{parentName}_{srcElementName}_{elementName}";

                if (!string.IsNullOrWhiteSpace(listElementName))
                {
                    uiTelemtryName += $"_{listElementName}";
                }

                string additionalInformation = GetAdditionalInformation(selector);
                TelemetryEvent telemetryEvent = TelemetryEvent.Create(
                        uiTelemtryName.First40(),
                        additionalInformation,
                        1);
                if (string.IsNullOrWhiteSpace(listElementName))
                {
                    _trackedSelectorEventsDataCache[selector] = telemetryEvent;
                }
                TelemetryController.Send(telemetryEvent);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs in order: skip buttons already marked invalid, then reuse a cached event. Check
        /// boxes are never reused, because their name carries the checked state. Next it applies
        /// the type and opt-out filter, drops template parts and window controls such as the
        /// minimise button, and finally builds and caches the event.
        /// </summary>
        private void OnButtonClicked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(e?.OriginalSource is ButtonBase btn))
                {
                    return;
                }

                if (_invalidButtonsCache.Contains(btn))
                {
                    return;
                }

                if (!(btn is CheckBox) && _trackedButtonEventsDataCache.TryGetValue(btn, out var eventContext))
                {
                    TelemetryController.Send(eventContext);
                    return;
                }

                if (DoNotTrackButtonBaseClick(btn))
                {
                    _invalidButtonsCache.Add(btn);
                    return;
                }

                // Names are compared ignoring case, and any "PART_" template part is also matched.
                // These buttons are marked invalid and never reported.
                if (btn.Name.Equals("MinimizeButton", StringComparison.OrdinalIgnoreCase)
                    || btn.Name.Equals("MaximizeButton", StringComparison.OrdinalIgnoreCase)
                    || btn.Name.Equals("MaximizeRestoreButton", StringComparison.OrdinalIgnoreCase)
                    || btn.Name.Equals("toggleButton", StringComparison.OrdinalIgnoreCase)
                    || btn.Name.Equals("Expander", StringComparison.OrdinalIgnoreCase)
                    || btn.Name.StartsWith("PART_", StringComparison.OrdinalIgnoreCase))
                {
                    _invalidButtonsCache.Add(btn);
                    return;
                }

                string elementName = GetElementName(btn, out var isTelemetryName);
                if (string.IsNullOrEmpty(elementName))
                {
                    _invalidButtonsCache.Add(btn);
                    return;
                }

                string parentName = GetParentName(btn);

                // A TelemetryName is used as given. Otherwise toggle buttons and check boxes get
                // Tgl, Chk or UnChk names and other buttons are abbreviated. For example, Name
                // "btnSave" becomes "SavBtn", and the event name becomes "Settings_SavBtn".
                string btnName = isTelemetryName ? elementName
                                : e.OriginalSource is ToggleButton ? FormatToggleButtonName(elementName, e.OriginalSource as ToggleButton)
                                : GetFormatedButtonName(elementName);

                string name = $"{parentName}_{btnName}".First40();
                string additionalInformation = GetAdditionalInformation(btn);

                // Keyed by OriginalSource, the same object as btn, so the cache check above finds
                // the event on the next click.
                _trackedButtonEventsDataCache[e.OriginalSource] =
                       TelemetryEvent.Create(
                            name,
                            additionalInformation,
                            1);
                TelemetryController.Send(_trackedButtonEventsDataCache[e.OriginalSource]);
            }
            catch
            {
            }

        }

        /// <summary>
        /// TelemetryDoNotTrack wins first. A CheckBox is then decided by the check box flag alone,
        /// other ToggleButtons (RadioButton included) by the toggle flag, and Button by the button
        /// flag. Any other ButtonBase, such as RepeatButton, is never tracked.
        /// </summary>
        private bool DoNotTrackButtonBaseClick(FrameworkElement element)
        {
            if (TelemetryUiProperties.GetTelemetryDoNotTrack(element))
            {
                return true;
            }
            if (element is CheckBox)
            {
                return !_trackCheckBox;
            }
            if (element is ToggleButton && _trackToggleButtonClicks)
            {
                return false;
            }
            if (element is Button && _trackButtonClicks)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Joins the window title, the selected list item name, the selected tab headers, the
        /// nearest header and a string Tag with no separator. For example, "Settings", "General"
        /// and "Advanced" give "SettingsGeneralAdvanced". The result is then formatted and cached
        /// per element, so later title or tab changes do not alter it.
        /// </summary>
        private string GetAdditionalInformation(FrameworkElement element)
        {
            if (_trackedElementAdditionalInfoCache.TryGetValue(element, out string cachedAdditionalInfo))
            {
                return cachedAdditionalInfo;
            }
            string windowTitle = GetSourceWindowTitle(element);
            string listTitle = GetSourceListTitle(element);
            string tabTitle = GetSourceTabTitle(element);
            string parentHeaderTitle = GetSourceParentHeader(element);
            string buttonTag = GetButtonTag(element);
            string result = $"{windowTitle}{listTitle}{tabTitle}{parentHeaderTitle}{buttonTag}";
            // OwnerInfo is added before formatting, so it counts toward the 100-character cap.
            if (_addOwner)
            {
                result += OwnerInfo;
            }
            result = TelemetryTextValueFormatter.FormatAdditionalInfo(result);
            _trackedElementAdditionalInfoCache[element] = result;
            return result;
        }

        /// <summary>
        /// A Window root gives its own title, even when that title is empty. Otherwise the window
        /// holding the element is used, or failing that the root's window.
        /// </summary>
        private string GetSourceWindowTitle(FrameworkElement element)
        {
            if (_window is Window elementWindow)
            {
                return elementWindow.Title;
            }

            Window window = Window.GetWindow(element) ?? Window.GetWindow(_window);
            if (!string.IsNullOrWhiteSpace(window?.Title))
            {
                return window.Title;
            }

            return string.Empty;
        }

        /// <summary>
        /// Looks only at TabItems in _windowElements. Selected tabs are appended in reverse list
        /// order, using a non-empty string header or else a DisplayName property of the header
        /// object.
        /// </summary>
        private string GetSourceTabTitle(FrameworkElement element)
        {
            string tabTitle = string.Empty;
            if (_window != null)
            {
                List<TabItem> selectedTabItems = FindElementsInActiveWindow<TabItem>().Where(x => x.IsSelected).ToList();
                for (int i = selectedTabItems.Count - 1; i >= 0; i--)
                {
                    if (selectedTabItems[i]?.Header is string && selectedTabItems[i]?.Header.ToString() != "")
                        tabTitle += selectedTabItems[i]?.Header.ToString();
                    else
                        tabTitle += GetPropertyValue<string>(selectedTabItems[i]?.Header, "DisplayName") ?? string.Empty;
                }

            }
            return tabTitle;
        }

        /// <summary>
        /// Takes the Name property of the content of the first selected ListViewItem in
        /// _windowElements, or an empty string.
        /// </summary>
        private string GetSourceListTitle(FrameworkElement element)
        {
            string listTitle = string.Empty;
            if (_window != null)
            {
                ListViewItem selectedItem = FindElementsInActiveWindow<ListViewItem>().FirstOrDefault(x => x.IsSelected);
                listTitle = GetPropertyValue<string>(selectedItem?.Content, "Name") ?? string.Empty;
            }
            return listTitle;
        }

        /// <summary>
        /// Replacements are ordinal and run in this order, so "Bt" and "bt" are removed anywhere in
        /// the name, not only as a prefix. "✕" becomes "X" so it survives the non-word replacement
        /// in MakeAbbreviations.
        /// </summary>
        public static string GetFormatedButtonName(string btnName)
        {
            return TelemetryTextValueFormatter.FormatButtonName(btnName
                                                .Replace("Btn", "")
                                                .Replace("btn", "")
                                                .Replace("Bt", "")
                                                .Replace("bt", "")
                                                .Replace("Button", "")
                                                .Replace("button", "")
                                                .Replace("✕", "X"));
        }

        /// <summary>
        /// A CheckBox gets Chk when IsChecked is true and UnChk when it is false or null. Other
        /// toggle buttons get Tgl.
        /// </summary>
        private string FormatToggleButtonName(string btnName, ToggleButton toggleButton)
        {
            string tgBtnName = btnName.Replace("Toggle", "")
                                        .Replace("toggle", "")
                                        .Replace("CheckBox", "")
                                        .Replace("checkBox", "")
                                        .Replace("Chk", "")
                                        .Replace("Chk", "")
                                        .Replace("Chk", "")
                                        .Replace("chk", "");
            return toggleButton is CheckBox
                ? toggleButton.IsChecked == true ? TelemetryTextValueFormatter.FormatCheckBoxNameChecked(tgBtnName) : TelemetryTextValueFormatter.FormatCheckBoxNameUnchecked(tgBtnName)
                : TelemetryTextValueFormatter.FormatToggleButtonName(tgBtnName);
        }

        /// <summary>
        /// Filters _windowElements by type. An empty list gives no results, and so empty tab and
        /// list titles.
        /// </summary>
        IEnumerable<T> FindElementsInActiveWindow<T>()
        {
            return _windowElements.OfType<T>();
        }

        /// <summary>
        /// Tries TelemetryName, then the element's Name, then a Name property on its DataContext.
        /// byTelemetryName is true only in the first case, and callers use it to skip formatting.
        /// </summary>
        private string GetElementName(FrameworkElement element, out bool byTelemetryName)
        {
            if (_trackedElementNameCache.TryGetValue(element, out string name))
            {
                _trackedElementNameIsByTelemetryCache.TryGetValue(element, out byTelemetryName);
                return name;
            }
            string elementName = TelemetryUiProperties.GetTelemetryName(element) ?? string.Empty;
            byTelemetryName = !string.IsNullOrWhiteSpace(elementName);
            _trackedElementNameIsByTelemetryCache[element] = byTelemetryName;

            if (string.IsNullOrWhiteSpace(elementName))
            {
                elementName = element.Name;

            }

            if (string.IsNullOrWhiteSpace(elementName))
            {
                elementName = GetPropertyValue<string>(element.DataContext, "Name") ?? string.Empty;
            }

            return elementName;
        }

        /// <summary>
        /// Reads a public property by reflection. A null object, a missing property, a value of
        /// another type or a throwing getter all give default.
        /// </summary>
        private T GetPropertyValue<T>(object obj, string propName)
        {
            try
            {
                return (T)obj?.GetType().GetProperty(propName)?.GetValue(obj, null);
            }
            catch
            {
                return default;
            }
        }

        /// <summary>
        /// A parentSourceName given to Init overrides all lookup. Otherwise the formatted parent is
        /// computed once per element and cached.
        /// </summary>
        private string GetParentName(FrameworkElement element)
        {
            if (!String.IsNullOrWhiteSpace(_parentSourceName))
            {
                return _parentSourceName;
            }
            if (_trackedParentNameCache.TryGetValue(element, out var name))
            {
                return name;
            }
            string parentName = TelemetryTextValueFormatter.FormatParentName(GetSourceParent(element));
            _trackedParentNameCache[element] = parentName;
            return parentName;
        }

        /// <summary>
        /// A Window root with a DataContext is named by that DataContext's ToString(), and a named
        /// UserControl root by its name. Otherwise the element's type name is joined with its
        /// logical parents' results. A parentless element with a DataContext is replaced by that
        /// ToString(). For example, a Button under a parentless StackPanel whose DataContext prints
        /// "Sample.SettingsViewModel" gives
        /// "System.Windows.Controls.ButtonSample.SettingsViewModel", which FormatParentName turns
        /// into "Settings".
        /// </summary>
        private string GetSourceParent(object element, int parentLevel = 0)
        {
            if (_window is Window && _window.DataContext != null)
            {
                return _window.DataContext.ToString();
            }
            if (_window != null && _window is UserControl && !String.IsNullOrEmpty(_window.Name))
            {
                return _window.Name;
            }
            string result = $"{element?.GetType()}";
            if (element is FrameworkElement)
            {
                if ((element as FrameworkElement).Parent != null)
                {
                    result += $"{GetSourceParent((element as FrameworkElement).Parent, parentLevel + 1)}";
                }
                else if ((element as FrameworkElement).DataContext != null)
                {
                    result = (element as FrameworkElement).DataContext.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the header of the nearest HeaderedContentControl ancestor, such as an Expander or
        /// GroupBox, or an empty string if there is none.
        /// </summary>
        private string GetSourceParentHeader(FrameworkElement element)
        {
            string result = string.Empty;
            var list = FindVisualParent<HeaderedContentControl>(element);
            if (list != null)
            {
                result = list.Header?.ToString() ?? string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Starts at the parent, so child itself is never returned. Returns null at the root of the
        /// visual tree.
        /// </summary>
        private T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
        {
            if (child == null)
                return null;

            DependencyObject parentObject = VisualTreeHelper.GetParent(child);
            if (parentObject == null)
                return null;
            if (parentObject is T result)
                return result;
            else
                return FindVisualParent<T>(parentObject);
        }

        /// <summary>
        /// Only a string Tag counts; a Tag of any other type, or none, gives an empty string.
        /// </summary>
        public static string GetButtonTag(FrameworkElement element)
        {
            if (element.Tag != null && element.Tag is string)
            {
                if (string.IsNullOrEmpty((string)element.Tag))
                {
                    return string.Empty;
                }
                return (string)element.Tag;
            }
            return string.Empty;
        }
    }
}
