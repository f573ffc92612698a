namespace CaldaRa {
    /// <summary>
    ///   Класс ресурса со строгим типом для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CaldaRaResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CaldaRaResources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CaldaRa.CaldaRaResources", typeof(CaldaRaResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгим типом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prerun&amp;Driverscan Aborted.
        /// </summary>
        internal static string Aborted {
            get {
                return ResourceManager.GetString("Aborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сканирование прервано.
        /// </summary>
        internal static string Abortedru_RU {
            get {
                return ResourceManager.GetString("Abortedru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Are you sure that you want to stop scan?.
        /// </summary>
        internal static string AreYouSure {
            get {
                return ResourceManager.GetString("AreYouSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы действительно хотите остановить сканирование?.
        /// </summary>
        internal static string AreYouSureru_RU {
            get {
                return ResourceManager.GetString("AreYouSureru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Back.
        /// </summary>
        internal static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Назад.
        /// </summary>
        internal static string Backru_RU {
            get {
                return ResourceManager.GetString("Backru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Login.
        /// </summary>
        internal static string ButtonLoginText {
            get {
                return ResourceManager.GetString("ButtonLoginText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Войти.
        /// </summary>
        internal static string ButtonLoginTextru_RU {
            get {
                return ResourceManager.GetString("ButtonLoginTextru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Сохранить.
        /// </summary>
        internal static string ButtonSaveText {
            get {
                return ResourceManager.GetString("ButtonSaveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Сохранить.
        /// </summary>
        internal static string ButtonSaveTextru_RU {
            get {
                return ResourceManager.GetString("ButtonSaveTextru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Scan.
        /// </summary>
        internal static string ButtonScanText {
            get {
                return ResourceManager.GetString("ButtonScanText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Сканировать.
        /// </summary>
        internal static string ButtonScanTextru_RU {
            get {
                return ResourceManager.GetString("ButtonScanTextru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cancel.
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена.
        /// </summary>
        internal static string Cancelru_RU {
            get {
                return ResourceManager.GetString("Cancelru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Choose Password:.
        /// </summary>
        internal static string ChoosePassword {
            get {
                return ResourceManager.GetString("ChoosePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите пароль:.
        /// </summary>
        internal static string ChoosePasswordru_RU {
            get {
                return ResourceManager.GetString("ChoosePasswordru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на (For example: SUSAN_PC).
        /// </summary>
        internal static string CompNameEG {
            get {
                return ResourceManager.GetString("CompNameEG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на (напр. SUSAN_PC).
        /// </summary>
        internal static string CompNameEGru_RU {
            get {
                return ResourceManager.GetString("CompNameEGru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Computer Name:.
        /// </summary>
        internal static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя Компьютера:.
        /// </summary>
        internal static string ComputerNameru_RU {
            get {
                return ResourceManager.GetString("ComputerNameru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Connection error. Check your Internet connection..
        /// </summary>
        internal static string ConnectionError {
            get {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка подключения. Проверьте Ваше интернет подключение..
        /// </summary>
        internal static string ConnectionErrorru_RU {
            get {
                return ResourceManager.GetString("ConnectionErrorru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Create Account.
        /// </summary>
        internal static string CreateAccount {
            get {
                return ResourceManager.GetString("CreateAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создать Аккаунт.
        /// </summary>
        internal static string CreateAccountru_RU {
            get {
                return ResourceManager.GetString("CreateAccountru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Don&apos;t have an Account?.
        /// </summary>
        internal static string DontHaveAccount {
            get {
                return ResourceManager.GetString("DontHaveAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на У вас нет учетной записи?.
        /// </summary>
        internal static string DontHaveAccountru_RU {
            get {
                return ResourceManager.GetString("DontHaveAccountru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Email:.
        /// </summary>
        internal static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Email:.
        /// </summary>
        internal static string Emailru_RU {
            get {
                return ResourceManager.GetString("Emailru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Sender e-mail and reciever e-mail can&apos;t be empty.
        /// </summary>
        internal static string EmptySenderReciever {
            get {
                return ResourceManager.GetString("EmptySenderReciever", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на E-mail отправителя и адресата не могут быть пустыми.
        /// </summary>
        internal static string EmptySenderRecieverru_RU {
            get {
                return ResourceManager.GetString("EmptySenderRecieverru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Error.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        internal static string Errorru_RU {
            get {
                return ResourceManager.GetString("Errorru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Please fill in all of the required information..
        /// </summary>
        internal static string FillRegisterData {
            get {
                return ResourceManager.GetString("FillRegisterData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста заполните все необходимые поля..
        /// </summary>
        internal static string FillRegisterDataru_RU {
            get {
                return ResourceManager.GetString("FillRegisterDataru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на First Name:.
        /// </summary>
        internal static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя:.
        /// </summary>
        internal static string FirstNameru_RU {
            get {
                return ResourceManager.GetString("FirstNameru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Forgot your Password?.
        /// </summary>
        internal static string ForgotPassword {
            get {
                return ResourceManager.GetString("ForgotPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Забыли Пароль?.
        /// </summary>
        internal static string ForgotPasswordru_RU {
            get {
                return ResourceManager.GetString("ForgotPasswordru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Friend&apos;s Email:.
        /// </summary>
        internal static string FriendEmail {
            get {
                return ResourceManager.GetString("FriendEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Email друга:.
        /// </summary>
        internal static string FriendEmailru_RU {
            get {
                return ResourceManager.GetString("FriendEmailru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Settings.
        /// </summary>
        internal static string GroupBoxSettingsText {
            get {
                return ResourceManager.GetString("GroupBoxSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки.
        /// </summary>
        internal static string GroupBoxSettingsTextru_RU {
            get {
                return ResourceManager.GetString("GroupBoxSettingsTextru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Guest.
        /// </summary>
        internal static string Guest {
            get {
                return ResourceManager.GetString("Guest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователь.
        /// </summary>
        internal static string Guestru_RU {
            get {
                return ResourceManager.GetString("Guestru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Have an Account?.
        /// </summary>
        internal static string HaveAccount {
            get {
                return ResourceManager.GetString("HaveAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на У вас есть учетная запись?.
        /// </summary>
        internal static string HaveAccountru_RU {
            get {
                return ResourceManager.GetString("HaveAccountru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Last Name:.
        /// </summary>
        internal static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фамилия:.
        /// </summary>
        internal static string LastNameru_RU {
            get {
                return ResourceManager.GetString("LastNameru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GalnoTra Sign On.
        /// </summary>
        internal static string LoginFormTitle {
            get {
                return ResourceManager.GetString("LoginFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на  GalnoTra Sign On.
        /// </summary>
        internal static string LoginFormTitleru_RU {
            get {
                return ResourceManager.GetString("LoginFormTitleru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Enter your GalnoTra username and password to start&lt;br&gt;Free DriverScan.
        /// </summary>
        internal static string LoginHeader {
            get {
                return ResourceManager.GetString("LoginHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введите ваше имя пользователя GalnoTra и пароль, чтобы начать &lt;br&gt;бесплатное сканирование драйверов.
        /// </summary>
        internal static string LoginHeaderru_RU {
            get {
                return ResourceManager.GetString("LoginHeaderru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GalnoTra Driver Alert Service.
        /// </summary>
        internal static string MainFormTitle {
            get {
                return ResourceManager.GetString("MainFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сервис Автоматического Обновления GalnoTra.
        /// </summary>
        internal static string MainFormTitleru_RU {
            get {
                return ResourceManager.GetString("MainFormTitleru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Your GalnoTra software is out of date. Your system is missing important updates with GalnoTra scans for new and updated drivers in the background while you work. Stay up to date with GalnoTra..
        /// </summary>
        internal static string NeedUpgradeTextMessage {
            get {
                return ResourceManager.GetString("NeedUpgradeTextMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваше программное обеспечение  GalnoTra устарело. В вашей системе отсутствуют важные обновления. GalnoTra сканирует ваш компьютер в фоновом режиме и устанавливает обновления драйверов, пока вы работаете. Будьте в курсе событий с GalnoTra..
        /// </summary>
        internal static string NeedUpgradeTextMessageru_RU {
            get {
                return ResourceManager.GetString("NeedUpgradeTextMessageru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Next &gt;.
        /// </summary>
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Вперед &gt;.
        /// </summary>
        internal static string Nextru_RU {
            get {
                return ResourceManager.GetString("Nextru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No.
        /// </summary>
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет.
        /// </summary>
        internal static string Noru_RU {
            get {
                return ResourceManager.GetString("Noru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Your Service is not activated! Driver Scan Service is not working!.
        /// </summary>
        internal static string NotRegistered {
            get {
                return ResourceManager.GetString("NotRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваш сервис не активирован! Сервис обновления драйверов не работает!.
        /// </summary>
        internal static string NotRegisteredru_RU {
            get {
                return ResourceManager.GetString("NotRegisteredru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OK.
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OK.
        /// </summary>
        internal static string OKru_RU {
            get {
                return ResourceManager.GetString("OKru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Partner Name.
        /// </summary>
        internal static string PartnerName {
            get {
                return ResourceManager.GetString("PartnerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя Партнера.
        /// </summary>
        internal static string PartnerNameru_RU {
            get {
                return ResourceManager.GetString("PartnerNameru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Partner Pass.
        /// </summary>
        internal static string PartnerPass {
            get {
                return ResourceManager.GetString("PartnerPass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Регистрационный Код Партнера.
        /// </summary>
        internal static string PartnerPassru_RU {
            get {
                return ResourceManager.GetString("PartnerPassru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Password:.
        /// </summary>
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль:.
        /// </summary>
        internal static string Passwordru_RU {
            get {
                return ResourceManager.GetString("Passwordru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Passwords do not fit.
        /// </summary>
        internal static string PasswordsDoNotFit {
            get {
                return ResourceManager.GetString("PasswordsDoNotFit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароли не совпадают.
        /// </summary>
        internal static string PasswordsDoNotFitru_RU {
            get {
                return ResourceManager.GetString("PasswordsDoNotFitru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Password should be bigger than 6 symbols.
        /// </summary>
        internal static string PasswordShouldBe6 {
            get {
                return ResourceManager.GetString("PasswordShouldBe6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль должен быть длиннее 6 символов.
        /// </summary>
        internal static string PasswordShouldBe6ru_RU {
            get {
                return ResourceManager.GetString("PasswordShouldBe6ru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Please wait a moment....
        /// </summary>
        internal static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста подождите минутку....
        /// </summary>
        internal static string PleaseWaitru_RU {
            get {
                return ResourceManager.GetString("PleaseWaitru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на As New.
        /// </summary>
        internal static string RBAsNewText {
            get {
                return ResourceManager.GetString("RBAsNewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новые.
        /// </summary>
        internal static string RBAsNewTextru_RU {
            get {
                return ResourceManager.GetString("RBAsNewTextru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Monthly.
        /// </summary>
        internal static string RBMonthlyText {
            get {
                return ResourceManager.GetString("RBMonthlyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ежемесячно.
        /// </summary>
        internal static string RBMonthlyTextru_RU {
            get {
                return ResourceManager.GetString("RBMonthlyTextru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Weekly.
        /// </summary>
        internal static string RBWeeklyText {
            get {
                return ResourceManager.GetString("RBWeeklyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Еженедельно.
        /// </summary>
        internal static string RBWeeklyTextru_RU {
            get {
                return ResourceManager.GetString("RBWeeklyTextru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Recommendation has been sent..
        /// </summary>
        internal static string RecommendationSent {
            get {
                return ResourceManager.GetString("RecommendationSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Рекомендация была отправлена.
        /// </summary>
        internal static string RecommendationSentru_RU {
            get {
                return ResourceManager.GetString("RecommendationSentru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Comments&lt;br&gt;(Optional).
        /// </summary>
        internal static string RecommendComments {
            get {
                return ResourceManager.GetString("RecommendComments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарии&lt;br&gt;(Опционально).
        /// </summary>
        internal static string RecommendCommentsru_RU {
            get {
                return ResourceManager.GetString("RecommendCommentsru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Recommend GalnoTra Driver Alert Service.
        /// </summary>
        internal static string RecommendFormTitle {
            get {
                return ResourceManager.GetString("RecommendFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Рекомендовать Службу Обновления GalnoTra.
        /// </summary>
        internal static string RecommendFormTitleru_RU {
            get {
                return ResourceManager.GetString("RecommendFormTitleru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Recommend GalnoTra to your friend&lt;br&gt;by sending a recommendation to your frien&apos;s email address..
        /// </summary>
        internal static string RecommendHeader {
            get {
                return ResourceManager.GetString("RecommendHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порекомендуйте GalnoTra своим друзьям&lt;br&gt;отправив рекомендацию на их E-mail..
        /// </summary>
        internal static string RecommendHeaderru_RU {
            get {
                return ResourceManager.GetString("RecommendHeaderru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Submit.
        /// </summary>
        internal static string RecommendSubmit {
            get {
                return ResourceManager.GetString("RecommendSubmit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить.
        /// </summary>
        internal static string RecommendSubmitru_RU {
            get {
                return ResourceManager.GetString("RecommendSubmitru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Saved.
        /// </summary>
        internal static string Saved {
            get {
                return ResourceManager.GetString("Saved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранено.
        /// </summary>
        internal static string Savedru_RU {
            get {
                return ResourceManager.GetString("Savedru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Scan Complete.
        /// </summary>
        internal static string ScanComplete {
            get {
                return ResourceManager.GetString("ScanComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Your system has been scanned. To improve the performance of your system, see the below recommended driver updates..
        /// </summary>
        internal static string ScanCompletedTextMessage {
            get {
                return ResourceManager.GetString("ScanCompletedTextMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Confirma.
        /// </summary>
        internal static string ScanCompletedTextMessageLinkWord {
            get {
                return ResourceManager.GetString("ScanCompletedTextMessageLinkWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваша система была проверена. Для улучшения производительности системы отредактируйте ниже рекомендованные обновления драйвера..
        /// </summary>
        internal static string ScanCompletedTextMessageLinkWordru_RU {
            get {
                return ResourceManager.GetString("ScanCompletedTextMessageLinkWordru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваша система была проверена. Для обновления драйверов перейдите по ссылке, указанной ниже..
        /// </summary>
        internal static string ScanCompletedTextMessageru_RU {
            get {
                return ResourceManager.GetString("ScanCompletedTextMessageru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сканирование завершено.
        /// </summary>
        internal static string ScanCompleteru_RU {
            get {
                return ResourceManager.GetString("ScanCompleteru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prerun&amp;Driverscan Scanning.
        /// </summary>
        internal static string Scanning {
            get {
                return ResourceManager.GetString("Scanning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Launch.
        /// </summary>
        internal static string ScanningComplete {
            get {
                return ResourceManager.GetString("ScanningComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &amp;Запустить.
        /// </summary>
        internal static string ScanningCompleteru_RU {
            get {
                return ResourceManager.GetString("ScanningCompleteru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сканирование.
        /// </summary>
        internal static string Scanningru_RU {
            get {
                return ResourceManager.GetString("Scanningru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Send me alerts when there are new recommendations.
        /// </summary>
        internal static string SendMeAlerts {
            get {
                return ResourceManager.GetString("SendMeAlerts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отправить мне сообщение, когда будут новые рекомендации.
        /// </summary>
        internal static string SendMeAlertsru_RU {
            get {
                return ResourceManager.GetString("SendMeAlertsru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Send Me Update Results to:.
        /// </summary>
        internal static string SendMeTo {
            get {
                return ResourceManager.GetString("SendMeTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отправить результаты обновления на:.
        /// </summary>
        internal static string SendMeToru_RU {
            get {
                return ResourceManager.GetString("SendMeToru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Notifications.
        /// </summary>
        internal static string StopNotifications {
            get {
                return ResourceManager.GetString("StopNotifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure that you want to stop notification service? Your account will be loged out. Notification service will be closed..
        /// </summary>
        internal static string StopNotificationsAreYouSure {
            get {
                return ResourceManager.GetString("StopNotificationsAreYouSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы уверены, что хотите выйти?.
        /// </summary>
        internal static string StopNotificationsAreYouSureru_RU {
            get {
                return ResourceManager.GetString("StopNotificationsAreYouSureru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выйти.
        /// </summary>
        internal static string StopNotificationsru_RU {
            get {
                return ResourceManager.GetString("StopNotificationsru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Please subscribe to see driver updates..
        /// </summary>
        internal static string SubscribeToSeeUpdates {
            get {
                return ResourceManager.GetString("SubscribeToSeeUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на subscribe.
        /// </summary>
        internal static string SubscribeToSeeUpdatesLinkWord {
            get {
                return ResourceManager.GetString("SubscribeToSeeUpdatesLinkWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на подписаться.
        /// </summary>
        internal static string SubscribeToSeeUpdatesLinkWordru_RU {
            get {
                return ResourceManager.GetString("SubscribeToSeeUpdatesLinkWordru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста, подпишитесь, чтобы увидеть обновления драйвера..
        /// </summary>
        internal static string SubscribeToSeeUpdatesru_RU {
            get {
                return ResourceManager.GetString("SubscribeToSeeUpdatesru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на I accept the GalnoTra License Agreement.
        /// </summary>
        internal static string TermsOfUseCB {
            get {
                return ResourceManager.GetString("TermsOfUseCB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Я принимаю GalnoTra Лицензионное Соглашение.
        /// </summary>
        internal static string TermsOfUseCBru_RU {
            get {
                return ResourceManager.GetString("TermsOfUseCBru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на View GalnoTra License Agreement.
        /// </summary>
        internal static string TermsOfUseLink {
            get {
                return ResourceManager.GetString("TermsOfUseLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Просмотреть GalnoTra Лицензионное Соглашение.
        /// </summary>
        internal static string TermsOfUseLinkru_RU {
            get {
                return ResourceManager.GetString("TermsOfUseLinkru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GalnoTra Driver Scan Alert Service - Please refer to this PC ID for the Loopback URL.
        /// </summary>
        internal static string Unsibscribe {
            get {
                return ResourceManager.GetString("Unsibscribe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сервис GalnoTra Обновления Драйверов - Пожалуйста обратитесь к ID Компьютера.
        /// </summary>
        internal static string Unsibscriberu_RU {
            get {
                return ResourceManager.GetString("Unsibscriberu-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на This user name already exists. Please pick another one..
        /// </summary>
        internal static string UserExists {
            get {
                return ResourceManager.GetString("UserExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Username Unavailable.
        /// </summary>
        internal static string UserExistsHeader {
            get {
                return ResourceManager.GetString("UserExistsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Это имя пользователя уже занято. Пожалуйста выберите другое..
        /// </summary>
        internal static string UserExistsHeaderru_RU {
            get {
                return ResourceManager.GetString("UserExistsHeaderru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя пользователя занято.
        /// </summary>
        internal static string UserExistsru_RU {
            get {
                return ResourceManager.GetString("UserExistsru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Verify Password:.
        /// </summary>
        internal static string VerifyPassword {
            get {
                return ResourceManager.GetString("VerifyPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подтвердите пароль:.
        /// </summary>
        internal static string VerifyPasswordru_RU {
            get {
                return ResourceManager.GetString("VerifyPasswordru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Welcome.
        /// </summary>
        internal static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Please enter correct email addresses..
        /// </summary>
        internal static string WrongEmail {
            get {
                return ResourceManager.GetString("WrongEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста введите корректные адреса почты..
        /// </summary>
        internal static string WrongEmailru_RU {
            get {
                return ResourceManager.GetString("WrongEmailru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Invalid username or password..
        /// </summary>
        internal static string WrongLogin {
            get {
                return ResourceManager.GetString("WrongLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неправильный логин или пароль..
        /// </summary>
        internal static string WrongLoginru_RU {
            get {
                return ResourceManager.GetString("WrongLoginru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Yes.
        /// </summary>
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да.
        /// </summary>
        internal static string Yesru_RU {
            get {
                return ResourceManager.GetString("Yesru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Your Email:.
        /// </summary>
        internal static string YourEmail {
            get {
                return ResourceManager.GetString("YourEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваш Email:.
        /// </summary>
        internal static string YourEmailru_RU {
            get {
                return ResourceManager.GetString("YourEmailru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Your Name:.
        /// </summary>
        internal static string YourName {
            get {
                return ResourceManager.GetString("YourName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваше имя:.
        /// </summary>
        internal static string YourNameru_RU {
            get {
                return ResourceManager.GetString("YourNameru-RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Your GalnoTra software is up to date. Your system gets important updates with GalnoTra scans for new and updated drivers in the background while you work. Never check for driver updates again..
        /// </summary>
        internal static string YourSystemIsUpToDateTextMessage {
            get {
                return ResourceManager.GetString("YourSystemIsUpToDateTextMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ваше программное обеспечение GalnoTra в актуальном состоянии. В системе возможны важные обновления с результатами сканирования для новых и обновленных драйверов в фоновом режиме в течение всего дня. Больше не нужно проверять обновления драйверов..
        /// </summary>
        internal static string YourSystemIsUpToDateTextMessageru_RU {
            get {
                return ResourceManager.GetString("YourSystemIsUpToDateTextMessageru-RU", resourceCulture);
            }
        }
    }
}
