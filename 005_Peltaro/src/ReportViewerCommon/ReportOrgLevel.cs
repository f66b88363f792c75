namespace ReportViewerCommon
{
    /// <summary>
    /// Organization level of a report request (Criteria.ReptDetlOrganizLevel). UNDEFINED is the
    /// value of criteria that never set a level; ID is the deepest level, the individual objects,
    /// stored as 6 like the criteria view's "Max".
    /// </summary>
    public enum ReportOrgLevel
    {
        UNDEFINED = 0,
        ID = 6
    }
}
