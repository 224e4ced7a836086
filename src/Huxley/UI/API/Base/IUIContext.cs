using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.UI.Framework.Utilities.EventPublisher;

namespace VALNEVIK.Huxley.UI.API.Base
{
    /// <summary>
    /// What controllers and facades share for one open view: the company file, its services,
    /// cached company data and lookups, and the UI rules of each facade type.
    /// </summary>
    public interface IUIContext
    {
        IUICompanyFile CompanyFile { get; }

        IUIProductProfile ProductProfile { get; }

        IUIViewPresenter Presenter { get; set; }

        /// <summary>
        /// The program's event publisher (UIEventPublisher.Default), shared by all contexts.
        /// </summary>
        IEventPublisher EventPublisher { get; }

        ICompany Company { get; }

        IUICompanyPreferences CompanyPreferences { get; }

        T CreateService<T>() where T : class;

        /// <param name="cached">Whether a service already created for this context may be reused.</param>
        T CreateService<T>(bool cached) where T : class;

        /// <summary>
        /// The cached lookup rows of type T, loaded on first use; false when there are none for T.
        /// </summary>
        bool TryGetLookupData<T>(out IEnumerable<T> data) where T : class, ILookupKey;

        void RefreshLookupDataCache<T>() where T : class, ILookupKey;

        /// <summary>
        /// Drops the cached data of the set so it is read again.
        /// </summary>
        void RefreshCache(SetType setType);

        void ResetCachedObjects(SetType setType);

        string GetCurrentUserDocumentsPath(bool create);

        IEnumerable<IUIBusinessRuleDescriptor> GetObjectRules(Type uiObjectType);
    }
}
