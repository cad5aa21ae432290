// Stands in for Microsoft.ProjectServer.Client (Project Online's client object model, not served
// here), on top of the Microsoft.SharePoint.Client stand-in: the project list, the enterprise
// project types, a project's tasks, resources and assignments, and creating a project through
// the queue.
using System;
using System.Xml;
using System.Xml.Linq;
using Microsoft.SharePoint.Client;

namespace Microsoft.ProjectServer.Client
{
    /// <summary>
    /// Imitates the project server client on the SharePoint client classes beside it: projects,
    /// project types and each project's tasks, resources and assignments are collections filled by
    /// path from the server's XML answer, and Add only queues an AddProject action that goes out
    /// with the context's next query.
    /// </summary>
    public class QueueJob : ClientObject { }

    public class EnterpriseProjectType : ClientObject
    {
        public Guid Id { get; internal set; }
        public string Name { get; internal set; }
    }

    public class ProjectCreationInformation
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime Start { get; set; }
        public Guid EnterpriseProjectTypeId { get; set; }
    }

    public class PublishedTask : ClientObject
    {
        public Guid Id { get; internal set; }
        public string Name { get; internal set; }
        public DateTime Start { get; internal set; }
        public DateTime Finish { get; internal set; }
        public int OutlineLevel { get; internal set; }
        public bool IsMilestone { get; internal set; }
        public bool IsSummary { get; internal set; }
        public int PercentComplete { get; internal set; }
    }

    public class PublishedProjectResource : ClientObject
    {
        public Guid Id { get; internal set; }
        public string Name { get; internal set; }
    }

    public class PublishedAssignment : ClientObject
    {
        public Guid TaskId { get; internal set; }
        public Guid ResourceId { get; internal set; }
        public DateTime Start { get; internal set; }
        public DateTime Finish { get; internal set; }
    }

    public class PublishedProject : ClientObject
    {
        internal static PublishedProject From(ClientRuntimeContext context, XElement e)
        {
            var p = new PublishedProject { Id = (Guid)e.Attribute("Id"), Name = (string)e.Attribute("Name") };
            p.LastSavedDate = (DateTime?)e.Attribute("LastSavedDate") ?? DateTime.MinValue;
            p.IsCheckedOut = (bool?)e.Attribute("IsCheckedOut") ?? false;
            string path = "Projects('" + p.Id + "')/";
            p.Tasks = new ClientObjectCollection<PublishedTask>(context, path + "Tasks", x => new PublishedTask
            {
                Id = (Guid)x.Attribute("Id"), Name = (string)x.Attribute("Name"), Start = (DateTime)x.Attribute("Start"), Finish = (DateTime)x.Attribute("Finish"),
                OutlineLevel = (int)x.Attribute("OutlineLevel"), IsMilestone = (bool)x.Attribute("IsMilestone"), IsSummary = (bool)x.Attribute("IsSummary"),
                PercentComplete = (int)x.Attribute("PercentComplete")
            });
            p.ProjectResources = new ClientObjectCollection<PublishedProjectResource>(context, path + "ProjectResources", x => new PublishedProjectResource { Id = (Guid)x.Attribute("Id"), Name = (string)x.Attribute("Name") });
            p.Assignments = new ClientObjectCollection<PublishedAssignment>(context, path + "Assignments", x => new PublishedAssignment
            {
                TaskId = (Guid)x.Attribute("TaskId"), ResourceId = (Guid)x.Attribute("ResourceId"), Start = (DateTime)x.Attribute("Start"), Finish = (DateTime)x.Attribute("Finish")
            });
            return p;
        }

        public Guid Id { get; internal set; }
        public string Name { get; internal set; }
        public DateTime LastSavedDate { get; internal set; }
        public bool IsCheckedOut { get; internal set; }
        public ClientObjectCollection<PublishedTask> Tasks { get; private set; }
        public ClientObjectCollection<PublishedProjectResource> ProjectResources { get; private set; }
        public ClientObjectCollection<PublishedAssignment> Assignments { get; private set; }
    }

    public class ProjectCollection : ClientObjectCollection<PublishedProject>
    {
        internal ProjectCollection(ProjectContext context) : base(context, "Projects", x => PublishedProject.From(context, x)) { }

        public PublishedProject Add(ProjectCreationInformation parameters)
        {
            Context.Actions.Add(new XElement("AddProject", new XAttribute("Id", parameters.Id), new XAttribute("Name", parameters.Name),
                new XAttribute("Description", parameters.Description ?? ""), new XAttribute("Start", XmlConvert.ToString(parameters.Start, XmlDateTimeSerializationMode.Unspecified)),
                new XAttribute("EnterpriseProjectTypeId", parameters.EnterpriseProjectTypeId)));
            // Only Id and Name are set on the returned project, so its Tasks, ProjectResources and
            // Assignments stay null here, unlike the library's project object, which exposes those
            // collections.
            return new PublishedProject { Id = parameters.Id, Name = parameters.Name };
        }

        public QueueJob Update() { return new QueueJob(); }
    }

    public class ProjectContext : ClientContext
    {
        private ProjectCollection projects;
        private ClientObjectCollection<EnterpriseProjectType> types;

        public ProjectContext(string webFullUrl) : base(webFullUrl) { }

        public ProjectCollection Projects { get { return projects ?? (projects = new ProjectCollection(this)); } }

        public ClientObjectCollection<EnterpriseProjectType> EnterpriseProjectTypes
        {
            get { return types ?? (types = new ClientObjectCollection<EnterpriseProjectType>(this, "EnterpriseProjectTypes", x => new EnterpriseProjectType { Id = (Guid)x.Attribute("Id"), Name = (string)x.Attribute("Name") })); }
        }

        /// <summary>Sends the pending changes (the queued job).</summary>
        public void WaitForQueue(QueueJob job, int timeoutSeconds) { ExecuteQuery(); }
    }
}
