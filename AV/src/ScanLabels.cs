/*
 * Maps threat-type strings, run modes, scan types and clean actions to localized display text from
 * StringResources, and gives threat strings a severity label and a colour. Threat strings are
 * matched after case folding. Unknown ones get a generic label or come back as passed in, while
 * most of the enum-based labelers throw on values they do not list. GetSeverityLabel and
 * GetSeverityColor both build on the grouping from TranslateEng, so the text and the colour chosen
 * for one string agree. ApplyMalwareCleanAction is the only member that changes state: it rewrites
 * the action on a scan result. ParseCleanAction reverses GetCleanActionLabel by comparing against
 * the strings of the current language.
 */
using System;
using AvSrvEngine;
using Helper;

public static class ScanLabels
{
	/// <summary>
	/// Перевод типа вируса на чужой язык
	/// </summary>
	/// <param name="inputString">Строка, которую необходимо перевести</param>
	/// <returns></returns>
	public static string LocalizeStatusText(string inputString)
	{
		// A null argument makes ToLower throw here. The exception is logged, and control falls
		// through to the checks after the try, which return the GetLocalizedString441 text for
		// null.
		try
		{
			// Every case label is lowercase, so matching ignores case in practice. For example,
			// "Keylogger.Win32:Agent.CU" becomes "keylogger.win32:agent.cu" and returns the
			// GetLocalizedString484 text.
			switch (inputString.ToLower())
			{
				//Античит 4
				case "antihack":
					return StringResources.GetLocalizedString494();

				//Троян 4 || Трояны 4
				case "possible virus activity":
				case "activity: possible virus activity":
				case "possible_virus_activity":
				case "possible virus_activity":
				case "trojans":
				case "trojan":
					return StringResources.GetLocalizedString443();
				//Рекламное 4
				case "spyware":
				case "adware":
				case "hidden extension":
					return StringResources.GetLocalizedString465();
				//Брандмауэр
				case "firewall":
					return StringResources.GetLocalizedString455();
				//Авторан 4
				case "autorun":
				case "autorun_malware":
					return StringResources.GetLocalizedString492();
				//Бэкдор 4 || Бэкдоры 4
				case "posible backdoor.win32:mydoom.l":
				case "backdoors":
				case "backdoor":
					return StringResources.GetLocalizedString496();
				//Буфер обмена 4
				case "clipboardstealer":
					return StringResources.GetLocalizedString456();
				//Кейлоггер 4 || Кейлоггеры 4
				case "keylogger":
				case "passwordstealer":
				case "password_stealer":
				case "keylogger; keylogger.agent.jz":
				case "keylogger.win32:agent.cu":
				case "acitivity.win32:keylogger.w":
					return StringResources.GetLocalizedString484();
				//Майнер 4
				case "bitcoinminer":
				case "miner":
					return StringResources.GetLocalizedString424();
				//Ботнет 4 || Боты
				case "botnet-server":
				case "bot":
				case "malware.botnet":
				case "botnet":
					return StringResources.GetLocalizedString446();
				//Грабитель 4
				case "unwnt":
				case "malware.consentgrabber":
				case "consent_grabbers":
					return StringResources.GetLocalizedString442();
				//Руткит 4 || Руткиты 4
				case "rootkit":
				case "rootkits":
					return StringResources.GetLocalizedString458();
				//Загрузчик 4
				case "dropper":
					return StringResources.GetLocalizedString461();
				//Оболочка 4
				case "application":
				case "adload":
				case "application.patched.v":
				case "exploits: application":
				case "exploits: application.stopadware":
				case "misleading applications":
					return StringResources.GetLocalizedString491();
				//Удаленное управление 4
				case "remote administration tool":
					return StringResources.GetLocalizedString460();
				//Повышение привилегий 4
				case "php.agent.iu":
				case "exploits: user-defined vulnerabilities":
					return StringResources.GetLocalizedString490();
				//Сетевой 4 || Сетевые черви 4 || Порнографический 4
				case "network worm":
				case "network_worm":
				case "virtool:win32/obmin.ar":
					return StringResources.GetLocalizedString454();
				//Перехватчик 4 || Перехватчики 4
				case "malware.trojandownloadercazi":
				case "injector":
				case "promoter":
				case "redirector":
					return StringResources.GetLocalizedString485();
				//Червь 4 || Черви 4
				case "email-worm":
				case "p2p-worm":
				case "p2p_worm":
				case "worms":
				case "worm":
					return StringResources.GetLocalizedString462();
				//Неизвестная 4
				case "weaponmgr:win32/hoaxvirus":
					return StringResources.GetLocalizedString438();
				//Обычная угроза 
				default:
					// Any string not listed, including the empty string, gets this generic text.
					// So the input itself can only be returned when something inside the try
					// throws.
					return StringResources.GetLocalizedString441();
			}
		}
		catch (Exception ex)
		{
			// The message is Txt_ErrSearchVirus with the exception text formatted into it, and
			// Txt_ErrTranslate is passed as the second argument.
			Logger.AppendLine(string.Format(StringResources.Txt_ErrSearchVirus, ex.Message), StringResources.Txt_ErrTranslate, false);
		}
		// Reached only after an exception. A null or whitespace input gets the generic text, and
		// any other input is returned unchanged.
		if (string.IsNullOrWhiteSpace(inputString))
		{
			return StringResources.GetLocalizedString441();
		}
	    return inputString;
	}

    /// <summary>
    /// Определение группы угрозы
    /// </summary>
    /// <param name="inputString">Строка, которую необходимо перевести</param>
    /// <returns></returns>
    private static int TranslateEng(string inputString)
    {
        // The caller must pass a non-null string, because nothing here catches the exception
        // ToLower throws on null. The result is a group from 1 to 5. For example, "Keylogger"
        // gives 3.
        switch (inputString.ToLower())
        {
            //Античит || Трояны || Троян || Рекламное || Брандмауэр || Авторан
            case "antihack":
            case "trojans":
            case "trojan":
            case "spyware":
            case "adware":
            case "hidden extension":    //adware
            case "firewall":
            case "autorun":
                // Groups 1 and 2 are the ones that GetSeverityLabel and GetSeverityColor treat as
                // most severe (red).
                return 1;
            //Бэкдор || Бэкдоры || Хакерские утилиты || Хакерская утилита
            case "backdoor":
            case "backdoors":
            case "hack tool":
            case "posible backdoor.win32:mydoom.l":
                return 2;
            //Буфер обмена || Кейлоггер || Кейлоггеры || Грабитель || Руткит || Руткиты || Пароли
            case "clipboardstealer":
            case "keylogger":
            case "passwordstealer":
            case "password_stealer":
            case "keylogger; keylogger.agent.jz":
            case "keylogger.win32:agent.cu":
            case "acitivity.win32:keylogger.w":
            // "consent_grabbers" is in group 3, while "malware.consentgrabber" and "unwnt" are in
            // group 4. They therefore get different labels but the same orange colour.
            case "consent_grabbers":            //grabber
                return 3;
            //Майнер || Ботнет || Боты || Загрузчик || Удаленное управление || Дешифратор
            case "bitcoinminer":
            case "miner":
            case "botnet-server":
            case "bot":
            case "botnet":
            case "malware.consentgrabber":
            case "unwnt":                       //grabber
            case "malware.botnet":              //botnet
            case "dropper":
            case "remote administration tool":
            case "decryptor":
                return 4;
            //Перехватчик || Перехватчики || Повышение привилегий ||
            case "malware.trojandownloadercazi":    //injector
            case "injector":
            case "promoter":
            case "net.exploit:cve2012-1889":        //injector
            case "redirector":
            case "js.exploit.cve2012-1889":         //injector
            case "php.agent.iu":                    //injector
            case "exploits: user-defined vulnerabilities": //injector
                return 5;
            //Оболочка || Сетевой || Сетевые черви || Порнографический || Червь || Черви
            case "application":
            case "adload":                          //application
            case "application.patched.v":           //application
            case "exploits: application":           //application
            case "exploits: application.stopadware"://application
            case "misleading applications":         //application
            case "network worm":
            case "network_worm":
            case "virtool:win32/obmin.ar":          //network
            case "p2p-worm":
            case "p2p_worm":
            case "worm":
            case "worms":
            case "email-worm":
            case "javascript:comviewpro.kk":        //network
            case "java:cve-2012-1723":              //network
            case "activity: possible virus activity":   //network
            case "exploits: script.trojan-downloader.js.obfuscated": //network
            case "javascript:comviewpro.gg":            //network
            case "adware:win32/outbrowser":         //network
            case "exploits: script.safezone.ek":    //network
            case "html classic redirector":         //network
            case "application.downloadguide":       //network
                // This explicit list and the default return the same value, so listing a string
                // here changes nothing. Any string not matched above, including the empty string,
                // ends in group 5.
                return 5;
            default:
                return 5;
        }
    }

    /// <summary>
    /// Отображение типа угрозы на Английском языке
    /// </summary>
    /// <param name="inputString">Строка, которую необходимо перевести</param>
    /// <returns></returns>
	public static string GetSeverityLabel(string inputString)
	{
        // Groups 1–2 give the 307 text, groups 3–4 give the 309 text, and everything else gives
        // the 308 text. For example, "trojan" → 1 → 307, "bot" → 4 → 309, and an unlisted string →
        // 5 → 308.
        var result = TranslateEng(inputString);
        if (result == 1 || result == 2)
            return StringResources.GetLocalizedString307();
        if (result == 3 || result == 4)
            return StringResources.GetLocalizedString309();

        return StringResources.GetLocalizedString308();
	}

    /// <summary>
    /// Перевести тип угрозы в цвет
    /// </summary>
	public static System.Drawing.Color GetSeverityColor(string inputString)
    {
        // Follows the same branches as GetSeverityLabel, so a string shown with the 307 text is
        // red, with the 309 text orange, and with the 308 text green. Change both methods
        // together.
        var result = TranslateEng(inputString);
        if (result == 1 || result == 2)
            return System.Drawing.Color.Red;
        if (result == 3 || result == 4)
            return System.Drawing.Color.Orange;
        return System.Drawing.Color.Green;
    }

	/// <summary>
	/// Перевести режим запуска
	/// </summary>
	/// <param name="Type">Режим запуска</param>
	/// <returns>Текст на нужном языке</returns>
	public static string GetRunTypeLabel(AvSrvEngine.RunTypes Type)
	{
		// Only these three modes have a label. Any other value, such as an undefined numeric cast,
		// falls through to the throw.
		switch (Type)
		{
			case AvSrvEngine.RunTypes.RunBySchedule:
				return StringResources.GetLocalizedString005();
			case AvSrvEngine.RunTypes.RunByUser:
				return StringResources.GetLocalizedString362();
			case AvSrvEngine.RunTypes.RunBySystem:
				return StringResources.GetLocalizedString263();
		}
		// The message is Txt_Err followed by the value, and the value's own text is used as the
		// parameter name.
		throw new ArgumentException(StringResources.Txt_Err + Type, Type.ToString());
	}

    /// <summary>
    /// Переопределение действия для подозрительных
    /// </summary>
    /// <param name="result"></param>
	public static void ApplyMalwareCleanAction(AvSrvEngine.FileStatusData result)
    {
        // Both tests are case-sensitive. Results of any other type, or whose name lacks this
        // suffix, keep their Action unchanged.
        if (result.MalwareInfo.Type == "suspicious" && result.MalwareInfo.Name.EndsWith(".pe-copy"))
        {
            // Which Program Files folder is returned depends on whether the process is 32-bit or
            // 64-bit.
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // In a 32-bit process on 64-bit Windows the folder ends with " (x86)", so removing the
            // last 6 characters leaves the shared prefix of both Program Files folders. For example
            // "C:\Program Files (x86)" becomes "C:\Program Files".
            if (path.EndsWith("x86)"))
                path = path.Remove(path.Length - 6);

            // A case-insensitive prefix test on the file's full name. Because the prefix is
            // shortened, files under both Program Files folders are quarantined, and every other
            // matching file is marked for deletion.
            if (result.FileDetails.Name.StartsWith(path, StringComparison.CurrentCultureIgnoreCase))
                result.Action = SavapiHelper.CleanAction.QuarantineFile;
            else
                result.Action = SavapiHelper.CleanAction.DeleteFile;
        }
    }
	/// <summary>
	/// Перевести тип сканирования
	/// </summary>
	public static string GetScanTypeLabel(AvSrvEngine.ScanTypes scanType)
	{
		// CuredArea and UserDefine share a label, and it is the same resource that GetRunTypeLabel
		// uses for RunBySchedule.
		switch (scanType)
		{
			case AvSrvEngine.ScanTypes.Active:
				return StringResources.GetLocalizedString294();
			case AvSrvEngine.ScanTypes.Full:
				return StringResources.GetLocalizedString065();
			case AvSrvEngine.ScanTypes.HyperScan:
				return StringResources.GetLocalizedString061();
			case AvSrvEngine.ScanTypes.CuredArea:
			case AvSrvEngine.ScanTypes.UserDefine:
				return StringResources.GetLocalizedString005();
			default:
				// Unlike GetRunTypeLabel, no parameter name is given here, only the message
				// Txt_Err followed by the value.
				throw new ArgumentException(StringResources.Txt_Err + scanType);
		}
	}

	/// <summary>The label of the scan types GetScanTypeLabel labels, the name of the others.</summary>
	public static string GetScanTypeText(AvSrvEngine.ScanTypes scanType)
	{
		// These five cases are exactly the ones GetScanTypeLabel handles, so the delegation never
		// reaches its throw. Any other value returns the enum member's name, so this method does
		// not throw for a valid enum value.
		switch (scanType)
		{
			case AvSrvEngine.ScanTypes.Active:
			case AvSrvEngine.ScanTypes.Full:
			case AvSrvEngine.ScanTypes.HyperScan:
			case AvSrvEngine.ScanTypes.CuredArea:
			case AvSrvEngine.ScanTypes.UserDefine:
				return GetScanTypeLabel(scanType);
			default:
				return scanType.ToString();
		}
	}

	/// <summary>
	/// Перевести доступные действия в строку
	/// </summary>
	public static string GetCleanActionLabel(SavapiHelper.CleanAction action)
	{
		// Each of the six actions has its own resource. ParseCleanAction and
		// GetCleanActionLabelByCode use the same six resources.
		switch (action)
		{
			case SavapiHelper.CleanAction.Nothing:
				return StringResources.GetLocalizedString327();
			case SavapiHelper.CleanAction.Disinfect:
				return StringResources.GetLocalizedString288();
			case SavapiHelper.CleanAction.RenameFile:
				return StringResources.GetLocalizedString325();
			case SavapiHelper.CleanAction.DeleteFile:
				return StringResources.GetLocalizedString069();
			case SavapiHelper.CleanAction.QuarantineFile:
				return StringResources.GetLocalizedString326();
			case SavapiHelper.CleanAction.Ignore:
				return StringResources.GetLocalizedString323();
			default:
				// With the single-string constructor of ArgumentOutOfRangeException, this text
				// becomes the exception's parameter name.
				throw new ArgumentOutOfRangeException(StringResources.Txt_Err + action);
		}
	}

    /// <summary>
    /// Перевести доступные действия в величину
    /// </summary>
	public static int GetCleanActionWeight(SavapiHelper.CleanAction action)
	{
		// QuarantineFile weighs 3 and DeleteFile weighs 2. Every other action, including values
		// not listed, weighs 1, so this method never throws.
		switch (action)
		{
			case SavapiHelper.CleanAction.Nothing:
				return 1;
			case SavapiHelper.CleanAction.Disinfect:
				return 1;
			case SavapiHelper.CleanAction.RenameFile:
				return 1;
			case SavapiHelper.CleanAction.DeleteFile:
				return 2;
			case SavapiHelper.CleanAction.QuarantineFile:
				return 3;
			case SavapiHelper.CleanAction.Ignore:
				return 1;
			default:
				return 1;
		}
	}

    /// <summary>
    /// Перевести действие из числа на нужный язык
    /// </summary>
    /// <param name="action">Действие, к которому применяем</param>
    /// <returns>Действие на нужном языке</returns>
    public static string GetCleanActionLabelByCode(int action)
    {
        // The codes map onto the same resources as GetCleanActionLabel: -1 is Nothing, 1
        // Disinfect, 2 DeleteFile, 3 QuarantineFile, 4 RenameFile and 5 Ignore. Code 0 and any
        // other number throw.
        switch (action)
        {
            case -1:
                return StringResources.GetLocalizedString327();
            case 1:
                return StringResources.GetLocalizedString288();
            case 2:
                return StringResources.GetLocalizedString069();
            case 3:
                return StringResources.GetLocalizedString326();
            case 4:
                return StringResources.GetLocalizedString325();
            case 5:
                return StringResources.GetLocalizedString323();
            default:
                throw new ArgumentOutOfRangeException(StringResources.Txt_Err + action);
        }
    }

    /// <summary>
    /// Перевести действие из строки в числовое значение
    /// </summary>
    /// <param name="action">Действие, к которому применяем</param>
    /// <returns>Перечислимое действия</returns>
    public static SavapiHelper.CleanAction ParseCleanAction(string action)
    {
        // An exact, case-sensitive comparison against the strings of the current language. A label
        // made by GetCleanActionLabel in the same language maps back to its action, while a label
        // from another language does not.
        if (action == StringResources.GetLocalizedString327())
            return SavapiHelper.CleanAction.Nothing;
        if (action == StringResources.GetLocalizedString288())
            return SavapiHelper.CleanAction.Disinfect;
        if (action == StringResources.GetLocalizedString325())
            return SavapiHelper.CleanAction.RenameFile;
        if (action == StringResources.GetLocalizedString069())
            return SavapiHelper.CleanAction.DeleteFile;
        if (action == StringResources.GetLocalizedString326())
            return SavapiHelper.CleanAction.QuarantineFile;
        if (action == StringResources.GetLocalizedString323())
            return SavapiHelper.CleanAction.Ignore;
        // Null, unknown, or differently localized text all end up as Nothing, the same result as
        // the Nothing label itself.
        return SavapiHelper.CleanAction.Nothing;
    }

    /// <summary>
    /// Перевести доступные действия в строку
    /// </summary>
    public static string GetCleanActionDescription(SavapiHelper.CleanAction action)
	{
		// Nothing and Disinfect share one description.
		switch (action)
		{
			case SavapiHelper.CleanAction.Nothing:
			case SavapiHelper.CleanAction.Disinfect:
				return StringResources.GetLocalizedString463();
			case SavapiHelper.CleanAction.RenameFile:
		        // RenameFile leaves the switch and gets the shared Txt_ActionNothing text at the
		        // end. Ignore and any value not listed get it too, so this method never throws.
		        break;
		    case SavapiHelper.CleanAction.DeleteFile:
		        return StringResources.GetLocalizedString439();
			case SavapiHelper.CleanAction.QuarantineFile:
		        return StringResources.GetLocalizedString252();
		}
		return StringResources.Txt_ActionNothing;
	}

	/// <summary>
	/// Перевод типа файла на нужный язык
	/// </summary>
	public static string TranslateUpperKey(string type)
	{
		// Null or empty input returns string.Empty. A whitespace-only string still goes through
		// the switch and comes back unchanged.
		if (!string.IsNullOrEmpty(type))
			switch (type.ToUpper())
			{
			    // Matching is exact after upper-casing, not by prefix. For example, "worm.unix"
			    // becomes "WORM.UNIX" and gets the 190 text rather than the one for "WORM".
			    case "RISKWARE":
			        return StringResources.GetLocalizedString509();
			    case "QUARANTINE":
			        return StringResources.GetLocalizedString077();
			    case "BACMACRO":
			        return StringResources.GetLocalizedString295();
			    case "MACROS":
			        return StringResources.GetLocalizedString104();
			    case "TOOL.UNIX":
			        return StringResources.GetLocalizedString419();
			    case "TOOL":
			        return StringResources.GetLocalizedString512();
			    case "RISKTOOL":
			        return StringResources.GetLocalizedString100();
			    case "BACKDOOR.UNIX":
			        return StringResources.GetLocalizedString118();
			    case "BACKDOOR":
			        return StringResources.GetLocalizedString370();
			    case "SUSPICIOUS.MULTI":
			        return StringResources.GetLocalizedString009();
			    case "SUSPICIOUS.PACKED":
			        return StringResources.GetLocalizedString085();
			    case "EMAIL-WORM":
			        return StringResources.GetLocalizedString075();
			    case "WORM.UNIX":
			        return StringResources.GetLocalizedString190();
			    case "STOREWORM":
			        return StringResources.GetLocalizedString285();
			    case "P2P-WORM":
			        return StringResources.GetLocalizedString386();
			    case "NETWORK-WORM":
			        return StringResources.GetLocalizedString191();
			    case "WORM":
			        return StringResources.GetLocalizedString377();
			    case "WORMTOOL":
			        return StringResources.GetLocalizedString102();
			    default:
				    // The unmatched input is returned in its original casing, not upper-cased. For
				    // example, "Trojan" stays "Trojan".
				    return type;
			}
		else
			return string.Empty;
	}
}
