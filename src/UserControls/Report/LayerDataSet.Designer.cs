namespace AT.Workflow.UserControls.Report {

    public delegate int[] TaskClicked(string[] strWaferIDs,string[] strTaskNames);
}
