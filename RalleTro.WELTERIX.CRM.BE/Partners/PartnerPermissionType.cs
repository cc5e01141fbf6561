namespace RalleTro.WELTERIX.CRM.BE.Partners
{
    /// <summary>
    /// Типы прав, которыми может обладать партнер
    /// </summary>
    public enum PartnerPermissionType
    {
        /// Может использовать RegAPI
        CanUseRegApi = 1,
        /// Может выполнять запрос ExtendedGGetAccountsInfo
        CanGetAllAccountInfo = 2,
        /// Может переименовывать и менять логотип для Файлера
        CanCustomizeFiler = 4,
        /// Можно редактировать контактные данные абонента
        AllowUpdateAccountDataForAbonent = 5,
        /// Запрещено приглашать абонентов Докслайнера через обычный роуминг
        DenyReceiveInvitationsViaDoclinesRoaming = 6,
    }

}
