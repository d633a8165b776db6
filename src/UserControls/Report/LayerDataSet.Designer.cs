namespace AT.Workflow.UserControls.Report {

    public delegate int[] TaskClicked(string[] strTaskNames,string[] strTaskGuids);
}
