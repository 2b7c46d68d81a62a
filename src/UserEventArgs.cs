/*
 * Defines small payload classes: three EventArgs subclasses that each carry one value taken by
 * their constructor, and S3Keys, which groups four strings. Every value is held in a public field
 * rather than a property.
 */
using System;

namespace Autodesk.AutoCAD.ButterflyExt
{
    public class UserEventArgs : EventArgs
    {
        public UserEventArgs(long userId)
        {
            this.userId = userId;
        }
        /// <summary>
        /// The field is public and not readonly, so any code holding the args can change it after
        /// an event is raised.
        /// </summary>
        public long userId;
    }
    public class DrawingEventArgs : EventArgs
    {
		public DrawingEventArgs(long primaryVersionId)
		{
			this.primaryVersionId = primaryVersionId;
		}

        public long primaryVersionId;
    }
    public class FileContainerEventArgs : EventArgs
    {
        public FileContainerEventArgs(FileEntryContainer container)
        {
            this.container = container;
        }
        /// <summary>
        /// No null check is made, so a null container is kept as given.
        /// </summary>
        public FileEntryContainer container;
    }
    public class S3Keys
    {
        public S3Keys(string signature, string policy, string storageFilePath, string bucketName)
        {
            this.signature = signature;
            this.policy = policy;
            this.storageFilePath = storageFilePath;
            this.bucketName = bucketName;
        }

        public string signature;
        public string policy;
        public string storageFilePath;
        public string bucketName;
    }

}
