namespace VelvarioImportFromExcelCsv
{
    /// <summary>
    /// The choices of the import wizard's options page.
    /// </summary>
    public class ImportModel
    {
        public bool HasHeaderRow { get; set; } = true;
        public bool AsNewProject { get; set; } = true;
        public bool WeekendsAreWorking { get; set; }
        public bool ImportTasks { get; set; } = true;
        public bool ImportResources { get; set; }
    }
}
