// Stand-in for the maker's Picasso.Auto.WorkFlow.ModelRunOptionBuilder: the options of one loader work-flow run.
// Each fluent call returns the builder; the wafers and lots, wafer size and call-backs the work flow uses are kept,
// the scan-ID, pre-align, inspect and on-failure choices are not.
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
            return this;
        }

        public ModelRunOptionBuilder NeedPrealign()
        {
            return this;
        }

        public ModelRunOptionBuilder NeedsInspect()
        {
            return this;
        }

        public ModelRunOptionBuilder GetNextAfterGetFromCassetteFail(bool next)
        {
            return this;
        }

        public ModelRunOptionBuilder ContinueAfterInspectError(bool next)
        {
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
