using System;
using System.Collections;
using System.Collections.Generic;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code
{
    public class ServiceMember
    {
        //Static memeber , for re-using the memeber in the session
        // Hashtable,key is the user session , value is  ServiceMember
        private static Hashtable m_hashCachedService = new Hashtable();
        private static readonly object m_cacheLock = new object();

        /// <summary>
        /// These fields are filled by the validation methods, not by the constructors.
        /// </summary>
        public Sforce.GetUserInfoResult userInfo;
        public Customer user;
        public Subscription subscription;
        public business.FTPAttachmentsSettings settings;
        public sforce.SFService service;

        //keep the ServiceMember valid
        // remove it from hashcache when there is no request for more than 2 hrs
        // and when the FTP is completed
        private DateTime lastSignOn;
        /// <summary>
        /// lastSignOn is only set at construction, so the two-hour expiry counts from creation, not
        /// from the last request.
        /// </summary>
        public ServiceMember()
        {
            this.lastSignOn = System.DateTime.Now;
        }

        public ServiceMember(sforce.SFService service)
        {
            this.service = service;
            this.lastSignOn = System.DateTime.Now;
        }

        //validate the info of the user and throw exception if not validated
        public bool ValidateServiceUserInfo()
        {
            if ( service == null)
                throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

                // userInfo is overwritten on each validation, even when the checks below fail.
                userInfo = service.UserInfo;

            //check to make sure that we get the user info with valid value
            if (userInfo == null || userInfo.userId == null || userInfo.userId == "")
                throw new Exception(Resources.FTPAttachmentsWebService10.UserInfoNotAvailable);

            //check orgid must not be null or no blank so as to save the setting for the user
            if (userInfo.organizationId == null || userInfo.organizationId == "")
                throw new Exception(Resources.FTPAttachmentsWebService10.InvalidOrgID);

            return true;
        }

        //validate the subscription information and throw exception if not validated
        public bool ValidateSubscriptionAndSettings(bool bIsParent)
        {
          
             // Requires service to be set; ValidateServiceUserInfo is expected to run first.
             user = Global.User(service.OrgID);
             subscription = business.Products.GetSubsription(user, business.Products.FTPAppCodes);

            //set the user uses the FTP app and made the basic setup
            if (user == null || subscription == null)
                throw new Exception(Resources.Errors.UserNotActivated);

            //when it is parent and product code is not paid currency, always throw exception
            if (bIsParent && !Global.IsPaidProduct(subscription.Code))
            {
                // A parent call needs a paid product code; other callers only need a subscription.
                throw new Exception(Resources.Errors.FeatureNotAvailableInFTPAttachments);
            }

            // The settings stay assigned to this member even if the check below throws.
            settings = (business.FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(business.FTPAttachmentsSettings));

            if (settings == null || settings.FTPProfile == null)
                throw new Exception(Resources.Errors.SetupFTPSettings);

            return true;
        }

        //kickoff the cleaner thread to delete expired object
        public void LaunchCleanerThread()
        {
            // Without loaded settings no clean-up runs, so ValidateSubscriptionAndSettings must
            // succeed first.
            if (settings != null)
            {
                //cleanning in every certain interval
                if (settings.LastPartUploadedCleanedOn <= DateTime.Now.AddHours(-4))
                {
                    // A new cleaner per launch means the single-thread guard does not stop
                    // concurrent runs across members.
                    MultiPartCacheCleaner cleaner = new MultiPartCacheCleaner();
                    cleaner.LaunchMultiPartUploaderCleaning(this);

                    // The timestamp is saved right after the thread starts, not after it finishes,
                    // which limits runs to one per four hours even if a clean-up fails.
                    settings.LastPartUploadedCleanedOn = DateTime.Now;
                    settings.SaveSettings(subscription, user);
                }
            }
        }

        /// <summary>
        /// Every cache access first drops members created more than two hours ago.
        /// </summary>
        public static void  ClearExpiredService()
        {
            lock (m_cacheLock)
            {
            if ( m_hashCachedService == null )
            {
                m_hashCachedService = new Hashtable();
                return;
            }

            // keys list
            string[] sessionKeys = new string[m_hashCachedService.Keys.Count];
            // Keys are copied first because removing entries while enumerating the Hashtable would
            // throw.
            m_hashCachedService.Keys.CopyTo(sessionKeys, 0);
            foreach (string key in sessionKeys)
            {
                if (key != null)
                {
                    ServiceMember serviceMember = (ServiceMember)m_hashCachedService[key];
                    if (serviceMember != null)
                    {
                        if (serviceMember.lastSignOn < DateTime.Now.AddHours(-2))
                        {
                            m_hashCachedService.Remove(key);
                        }
                    }
                }
            }
            }
        }

        //remove the cache contents that related to the session
        public static void RemoveCompletedService(string session)
        {
            lock (m_cacheLock)
            {
            //after clear the expired service
            ClearExpiredService();

            //when nothing got cached, return
            if (m_hashCachedService == null)
                m_hashCachedService = new Hashtable();

            //remove the service member by the session
            if (m_hashCachedService.Contains(session))
            {
                m_hashCachedService.Remove(session);
            }
            }
        }

        //cached the service member
        public static void CachedServiceMember(ServiceMember serviceMember, string session)
        {
            lock (m_cacheLock)
            {
            //after clear the expired service
            ClearExpiredService();

            if (m_hashCachedService == null)
                m_hashCachedService = new Hashtable();

                // An existing entry for the session is kept; a new member does not replace it.
                if (!m_hashCachedService.Contains(session))
                {
                    m_hashCachedService[session] = serviceMember;
                }
            }
        }

        //get the cached Service Member from cache
        public static ServiceMember GetCachedServiceMember(string session)
        {
            lock (m_cacheLock)
            {
            //after clear the expired service
            ClearExpiredService();

            if (m_hashCachedService == null)
                m_hashCachedService = new Hashtable();

            ServiceMember serviceMember = null;

                // Returns null when the session is unknown or its entry has just expired.
                if (m_hashCachedService.Contains(session))
                {
                    serviceMember = (ServiceMember)m_hashCachedService[session];
                }
            return serviceMember;
            }
        }


    }
}
