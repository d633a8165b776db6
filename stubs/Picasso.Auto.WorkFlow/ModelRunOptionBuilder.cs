// Stand-in for the maker's Picasso.Auto.WorkFlow.ModelRunOptionBuilder: the options of one loader work-flow run.
// Each fluent call keeps what it sets and returns the builder.
using System;
using System.Collections.Generic;
using AT.Settings;
using Picasso.General.Model;
using Vinci.Auto.Enum;

namespace Picasso.Auto.WorkFlow
{
    public partial class ModelRunOptionBuilder
    {
        public Action<FlowLaunchStates> StateChanged { get; private set; }
        public WaferSize? WaferSize { get; private set; }
        public bool ScanID { get; private set; }
        public ActionWhileWaferIDScanFailed ScanIDFailedAction { get; private set; }
        public bool Prealign { get; private set; }
        public bool Inspect { get; private set; }
        public bool NextAfterGetFromCassetteFail { get; private set; }
        public bool ContinueAfterError { get; private set; }
        public Action<Exception> Error { get; private set; }
        public Action BeforeRun { get; private set; }
        public Action BeforeEnd { get; private set; }
        public List<WaferData> Wafers { get; private set; }
        public List<LotData> Lots { get; private set; }

        public ModelRunOptionBuilder StateChangedCallBack(Action<FlowLaunchStates> callback)
        {
            StateChanged = callback;
            return this;
        }

        public ModelRunOptionBuilder WithWaferSize(WaferSize size)
        {
            WaferSize = size;
            return this;
        }

        public ModelRunOptionBuilder NeedsScanID(ActionWhileWaferIDScanFailed actionWhenFailed)
        {
            ScanID = true;
            ScanIDFailedAction = actionWhenFailed;
            return this;
        }

        public ModelRunOptionBuilder NeedPrealign()
        {
            Prealign = true;
            return this;
        }

        public ModelRunOptionBuilder NeedsInspect()
        {
            Inspect = true;
            return this;
        }

        public ModelRunOptionBuilder GetNextAfterGetFromCassetteFail(bool next)
        {
            NextAfterGetFromCassetteFail = next;
            return this;
        }

        public ModelRunOptionBuilder ContinueAfterInspectError(bool next)
        {
            ContinueAfterError = next;
            return this;
        }

        public ModelRunOptionBuilder ErrorHandler(Action<Exception> handler)
        {
            Error = handler;
            return this;
        }

        public ModelRunOptionBuilder HandlerBeforeRun(Action handler)
        {
            BeforeRun = handler;
            return this;
        }

        public ModelRunOptionBuilder HandlerBeforeEnd(Action handler)
        {
            BeforeEnd = handler;
            return this;
        }

        public ModelRunOptionBuilder WithData(List<WaferData> wafers)
        {
            return WithData(wafers, null);
        }

        public ModelRunOptionBuilder WithData(List<WaferData> wafers, List<LotData> lots)
        {
            Wafers = wafers;
            Lots = lots;
            return this;
        }
    }
}
