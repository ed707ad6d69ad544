/*
 * Holds one language's set of interface texts, chosen once by name when the object is built. The
 * constructor compares the name against nine fixed strings and calls the matching builder. That
 * builder fills Language with a single "Label" entry holding an array of texts. Callers read a
 * text by its position in that array, so the same slot must carry the same meaning in every
 * language. An unmatched name leaves Language null.
 */
using System.Collections.Generic;
using UnityEngine;

public class StringManagement
{
    /// <summary>
    /// Public and settable, so other code can replace or edit the table after construction. Its
    /// only key, in every builder here, is "Label". Looking up any other key with the indexer
    /// throws KeyNotFoundException.
    /// </summary>
    public  Dictionary<string,string[]> Language;
    /// <summary>
    /// The name must match exactly, case included. "english", a padded name or null falls through
    /// every branch and leaves Language null. The Indonesian branch expects the spelling
    /// "Indonasian".
    /// </summary>
    public StringManagement(string Lang)
    {

        // Each branch calls exactly one builder, and each builder assigns a fresh dictionary. At
        // most one table is built, and no earlier table needs clearing. The order of these checks
        // matches the order of the language names in slots 32 to 40 of the English array. So, for
        // example, "Thai" at slot 34 is the third name checked here.
        if (Lang == "English")
            EnglishLang();
        else if (Lang == "Spanish")
            SpanishLang();
        else if (Lang == "Thai")
            ThaiLang();
        else if (Lang =="Russian")
            RussianLang();
        else if (Lang == "Portuguese")
            PortugueseLang();
        else if (Lang == "Italian")
            ItalianLang();
        else if (Lang == "German")
            GermanLang();
        else if (Lang == "Indonasian")
            IndonesianLang();
        else if (Lang == "French")
            FrenchLang();
    }

    /// <summary>
    /// Sets the reference layout that the other languages follow position by position. The English
    /// array has 55 entries, indexed 0 to 54.
    /// </summary>
    void EnglishLang()
    {
        // Slots by index: 0 title; 1–3 menu, settings and help; 4–6 movement hints; 7–9 privacy
        // policy, language and rating. Then 10–17 hold the rating and feedback form, 18–21 shop
        // buttons, 22–25 upgrade descriptions, 26–27 shop and currency, and 28–31 pause, best
        // score and thank-you notes. Slots 32–40 are language names, and 41–45 cover "OR" and
        // purchase messages. Slots 46–54 are tutorial steps and closing hints. Some texts repeat
        // at two slots, such as "Tap to jump." at 4 and 46. They stay separate entries because
        // callers index by position.
        Language = new Dictionary<string, string[]>()
        {
            {"Label",new string[]{"WORD CHALLENGE","Menu","Settings","Help","Tap to jump.","Swipe to move up and down.","Swipe to move left and right.","PrivacyPolicy","Language","Rate Us",
            "How would you rate your experience","Later","Rate","Feedback","E-mail","Subject","Message","Submit",
            "SELECT","SELECTED","Coming Soon","Upgrade","Collect Twice of Food Balls","Protect your fish with Shield","Make your fish Invisible","Timer Increased by 20%","Shop","Food Balls"
             ,"Pause","BEST SCORE","Thanks for Rate Us","Thanks for the Feedback",
            "English","Spanish","Thai","Russian","Portuguese","Italian","German","Indonasian","French","OR","Not Enough Worms","Collected","Food Balls Added","Max. Upgraded","Tap to jump.","Swipe to move down.","Again tap to jump.","Swipe to move left and right.","Swipe to move up and down.","Dodge from obstacles.","Only swipe down during its jump.","Item Already Owned.","Swipe up to view more."}}
    };
    }

    /// <summary>
    /// Like English, it holds 55 entries in the same slot order. Slot 4 is "Toca para saltar" and
    /// slot 46 is the same words with a full stop.
    /// </summary>
    void SpanishLang()
    {
        // Several slots break across source lines. Only the commas decide where one slot ends, so
        // joining or splitting these lines does not change any index.
        Language = new Dictionary<string, string[]>()
        {
            {"Label",new string[]{"DESAFÍO DE LA PALABRA","Menú","Configuraciones","Ayuda","Toca para saltar","Desliza para moverte hacia arriba y hacia abajo."
                ,"Desliza para mover hacia la izquierda y hacia la derecha.","Política de privacidad","Idioma","Nos califica",
            "¿Cómo calificaría su experiencia?","Luego","Tarifa","Realimentación","E-mail","sujeto","mensaje","presentar",
            "SELECCIONAR","SELECCIONADO","Próximamente","Mejorar","Recoge dos bolas de comida","Protege tu pescado con escudo","Haz invisible tu Pez","Temporizador incrementado en un 20%","tienda","Bolas de comida" ,
                "Pausa","MEJOR PUNTUACIÓN","Gracias por evaluarnos","Gracias por la respuesta",
                "Inglés","Español","tailandés","ruso","portugués","italiano","alemán","Indonasio","francés",
                "O","Gusanos no suficientes","Recogido","Bolas de comida agregadas","Max. Actualizado","Toca para saltar.","Desliza para bajar.","De nuevo toque para saltar."
                ,"Desliza para mover hacia la izquierda y hacia la derecha.","Desliza para moverte hacia arriba y hacia abajo.","Esquiva de los obstáculos.","Solo desliza hacia abajo durante su salto.","Artículo ya propiedad","Desliza hacia arriba para ver más."}}
         };
    }
    /// <summary>
    /// Follows the English slot order. Slot 39 keeps the Latin-script "Indonasian", unlike the
    /// other language names in this array.
    /// </summary>
    void ThaiLang()
    {
        // A missing or extra entry here would shift every later slot. Callers would then show the
        // wrong Thai text without any error.
        Language = new Dictionary<string, string[]>()
        {
            {"Label",new string[]{"ท้าทายคำ","เมนู","การตั้งค่า","ช่วยด้วย","แตะเพื่อกระโดด"
            ,"กวาดเพื่อเลื่อนขึ้นและลง","กวาดเพื่อเลื่อนไปทางซ้ายและขวา","นโยบายส่วนบุคคล","ภาษา","ให้คะแนนเรา",
                "คุณจะให้คะแนนประสบการณ์ของคุณอย่างไร?","ต่อมา","อัตรา","ผลตอบรับ","E-mail","เรื่อง","ข่าวสาร","เสนอ",
                "เลือก","คัดสรร","เร็ว ๆ นี้","อัพเกรด","เก็บลูกบอลอาหารสองเท่า","ปกป้องปลาของคุณด้วยโล่","ทำให้ปลาของคุณมองไม่เห็น","จับเวลาเพิ่มขึ้น 20%","ร้านขายของ","ลูกบอลอาหาร"
                ,"หยุด","คะแนนที่ดีที่สุด","ขอขอบคุณสำหรับอัตราเรา","ขอบคุณสำหรับความคิดเห็น",
                "อังกฤษ","สเปน","ไทย","รัสเซีย","โปรตุเกส","อิตาลี","เยอรมัน","Indonasian","ฝรั่งเศส",
                "หรือ","ไม่เพียงพอหนอน","เก็บรวบรวม","เพิ่มลูกบอลอาหารแล้ว","แม็กซ์ การอัพเกรด","แตะเพื่อกระโดด","กวาดเพื่อเลื่อนลง","แตะอีกครั้งเพื่อกระโดด",
                "กวาดเพื่อเลื่อนไปทางซ้ายและขวา","กวาดเพื่อเลื่อนขึ้นและลง","หลบจากอุปสรรค","กวาดนิ้วลงระหว่างการกระโดดเท่านั้น","รายการที่เป็นเจ้าของแล้ว","กวาดขึ้นเพื่อดูเพิ่มเติม"}}
        };
    }

    /// <summary>
    /// Follows the English slot order. Slot 14 holds a Russian phrase where most languages here
    /// keep "E-mail".
    /// </summary>
    void RussianLang()
    {
        // Any edit must keep the count and order of entries. Indexing past the end of this array
        // throws IndexOutOfRangeException.
        Language = new Dictionary<string, string[]>()
        {
            { "Label",new string[]{"ЗАЯВЛЕНИЕ СЛОВО","Меню","настройки","Помогите","Нажмите, чтобы прыгать","Проведите пальцем вверх и вниз.","Проведите пальцем влево и вправо.","Политика конфиденциальности","язык","Оцените нас",
                    "Как вы оцените свой опыт?","Позже","Ставка","Обратная связь","Электронная почта","предмет","сообщение","представить",
                    "ВЫБРАТЬ","ИЗБРАННЫЕ","Скоро","Обновить","Соберите дважды продовольственных шаров","Защитите свою рыбу с помощью щита","Сделайте рыбу невидимой","Таймер увеличен на 20%","Магазин","Продовольственные шарики"
                    ,"Пауза","ЛУЧШИЙ РЕЗУЛЬТАТ","Спасибо за оценку","Спасибо за ответ",
                    "английский","испанский","тайский","русский","португальский","итальянский","Немецкий","Indonasian","Французский",
                    "ИЛИ","Не хватает червей","собранный","Добавлены пищевые шарики","Максимум. Модернизированный","Нажмите, чтобы прыгать.","Проведите пальцем вниз.","Снова нажмите, чтобы прыгать."
                    ,"Проведите пальцем влево и вправо.","Проведите пальцем вверх и вниз.","Уклоняться от препятствий.","Только проведите пальцем вниз во время прыжка.","Товар уже","Проведите по экрану, чтобы просмотреть больше."}}
        };
    }

    /// <summary>
    /// Follows the English slot order. Slot 0 keeps the same title text as English.
    /// </summary>
    void PortugueseLang()
    {
        // Entries are grouped differently across source lines than in English. Only their order
        // within the array matters.
        Language = new Dictionary<string, string[]>()
        {
            { "Label",new string[]{"WORD CHALLENGE","Cardápio","Configurações","Socorro","Toque para pular","Deslize para mover para cima e para baixo.",
                    "Deslize para mover para a esquerda e para a direita.","Política de Privacidade","Língua","Nos avalie","Como você classificaria sua experiência?"
                    ,"Mais tarde","Taxa","Comentários","E-mail","assunto","mensagem","submeter","SELECIONAR",
                    "SELECIONADO","Em breve","Atualizar","Recolha duas vezes de bolas de comida","Proteja seu peixe com escudo","Faça o seu peixe invisível","Timer Aumentado em 20%","fazer compras",
                    "Bolas De Comida","Pausa","MELHOR PONTUAÇÃO","Obrigado por nos avaliar","Obrigado pelo feedback","Inglês","espanhol","tailandês",
                    "russo","Português","italiano","alemão","Indonésio","francês","OU","Não é suficiente Worms","Coletado",
                    "Food Balls Adicionado","Max. Atualizado","Toque para pular.","Deslize para mover para baixo.","Novamente toque para pular.","Deslize para mover para a esquerda e para a direita.",
                    "Deslize para mover para cima e para baixo.","Evite os obstáculos.","Apenas deslize para baixo durante o salto.","Item já possuído","Deslize para cima para ver mais."}}
        };
    }

    /// <summary>
    /// Follows the English slot order. Slot 39 keeps the Latin-script "Indonasian" as in the
    /// English list.
    /// </summary>
    void ItalianLang()
    {
        // Editing this array must keep one entry per English slot. Adding a translation anywhere
        // but the end moves every text after it.
        Language = new Dictionary<string, string[]>()
        {
            { "Label",new string[]{"SFIDA DI PAROLA","Menu","impostazioni","Aiuto","Tocca per saltare","Scorri per spostarti su e giù."
                    ,"Scorri per spostarti a sinistra e a destra.","Politica sulla riservatezza","linguaggio","Valutaci","Come giudichi la tua esperienza?"
                    ,"Dopo","Vota","Risposta","E-mail","soggetto","messaggio","presentare","SELEZIONARE","SELEZIONATO","Prossimamente","aggiornamento"
                    ,"Raccogli due volte di palle alimentari","Proteggi il tuo pesce con scudo","Rendi invisibile il tuo pesce","Timer aumentato del 20%","Negozio","Palle alimentari"
                                 ,"Pausa","MIGLIOR PUNTEGGIO","Grazie per votare noi","Grazie per il feedback", "Inglese","spagnolo","tailandese","russo","portoghese","italiano","Tedesco","Indonasian","francese","O","Non abbastanza vermi","Raccolto",
                    "Aggiunte le palle alimentari","Max. aggiornato","Tocca per saltare.","Scorri per spostarti verso il basso.","Ancora una volta tocca per saltare.","Scorri per spostarti a sinistra e a destra."
                    ,"Scorri per spostarti su e giù.","Schivare dagli ostacoli","Scorri verso il basso solo durante il suo salto.","Oggetto già posseduto","Scorri verso l'alto per vedere di più."} }
        };
    }

    /// <summary>
    /// Follows the English slot order, with German texts at each position.
    /// </summary>
    void GermanLang()
    {
        // Slot 41 is "ODER" and slot 42 the not-enough-worms message, matching English "OR" and
        // "Not Enough Worms".
        Language = new Dictionary<string, string[]>()
        {
            { "Label",new string[]{"WORT HERAUSFORDERUNG","Speisekarte","die Einstellungen","Hilfe","Tippe, um zu springen","Wischen Sie, um sich nach oben und unten zu bewegen.",
                    "Wischen Sie nach links und rechts.","Datenschutz-Bestimmungen","Sprache","Bewerten Sie uns","Wie würdest du deine Erfahrung bewerten?","Später"
                    ,"Bewertung","Feedback","E-Mail","Thema","Nachricht","Absenden","WÄHLEN"
                    ,"AUSGEWÄHLT", "Demnächst","Aktualisierung","Sammle zweimal Essensbälle","Schütze deine Fische mit Schild","Mach deinen Fisch unsichtbar","Timer um 20% erhöht","Geschäft","Essen Bälle",
                    "Pause","BESTES ERGEBNIS","Danke für die Bewertung","Danke für die Rückmeldung","Englisch","Spanisch","Thai",
                    "Russisch","Portugiesisch","Italienisch","Deutsche","Indonesisch","Französisch","ODER","Nicht genug Würmer","Gesammelt","Essen Bälle hinzugefügt","Max. Verbessert"
                    ,"Tippe, um zu springen.","Wischen Sie, um nach unten zu gehen.","Tippe erneut, um zu springen.","Wischen Sie nach links und rechts.","Wischen Sie, um sich nach oben und unten zu bewegen.","Ausweichen vor Hindernissen."
                    ,"Wischen Sie während des Sprungs nur nach unten.","Artikel bereits im Besitz","Wischen Sie nach oben, um mehr anzuzeigen."} }
        };
    }

    /// <summary>
    /// Reached only through the name "Indonasian" in the constructor, although this builder's own
    /// name is spelled differently.
    /// </summary>
    void IndonesianLang()
    {
        // Indonesian entries keep the English slot order.
        Language = new Dictionary<string, string[]>()
        {
            { "Label",new string[]{"TANTANGAN KATA","Menu","Pengaturan","Membantu","Ketuk untuk melompat","Geser untuk bergerak ke atas dan ke bawah.",
                    "Gesek untuk bergerak ke kiri dan kanan.","Kebijakan pribadi","Bahasa","Beri kami","Bagaimana Anda menilai pengalaman Anda?",
                    "Kemudian","Menilai","Umpan balik","E-mail","Subjek","Pesan","Kirim","MEMILIH",
                    "TERPILIH","Segera akan datang","Meningkatkan","Kumpulkan Dua Kali Balls Makanan","Lindungi Ikan Anda dengan Perisai","Jadikan Ikan Anda tidak terlihat","pengatur waktu meningkat 20%","Toko","Balls Makanan",
                    "Berhenti sebentar","SKOR TERBAIK","Terima kasih untuk Memberi Kami","Terima kasih untuk umpan baliknya","Inggris","Spanyol","Thai","Rusia","Portugis",
                "Italia","Jerman","Indonasia","Perancis","ATAU","Tidak Cukup Cacing","Dikumpulkan","Balls Makanan Ditambahkan","Max. Ditingkatkan","Ketuk untuk melompat.","Gesek untuk bergerak ke bawah.","Sekali lagi ketuk untuk melompat."
                ,"Gesek untuk bergerak ke kiri dan kanan.","Geser untuk bergerak ke atas dan ke bawah.","Menghindar dari rintangan.","Hanya geser ke bawah selama lompatannya.","Item Sudah Dimiliki","Geser ke atas untuk melihat lebih banyak."} }
        };
    }

    /// <summary>
    /// Follows the English slot order, with French texts at each position.
    /// </summary>
    void FrenchLang()
    {
        // As with every builder, this assignment replaces the whole dictionary rather than merging
        // into an earlier one.
        Language = new Dictionary<string, string[]>()
        {
            { "Label",new string[]{"DÉFI DE MOT","Menu","Paramètres","Aidez-moi","Appuyez pour sauter","Balayez pour monter et descendre."
                    ,"Balayez pour aller à gauche et à droite.","Politique de confidentialité","La langue","Évaluez nous","comment noteriez-vous votre expérience?","Plus tard"
                    ,"Taux","Retour d'information","E-mail","Sujet","Message","Envoyer","SÉLECTIONNER"
                    ,"CHOISI","Arrive bientôt","Améliorer","Collectez deux fois des boules de nourriture","Protégez votre poisson avec un bouclier","Rendez votre poisson invisible","Minuterie augmentée de 20%","Boutique","Boulettes de nourriture"
                    ,"Pause","MEILLEUR SCORE","Merci de nous évaluer","Merci pour les commentaires","Anglais","Espanol","thaïlandais","russe","Portugais",
                    "italien","allemand","Indonésien","français","OU","Pas assez de vers","Recueilli","Boulettes de nourriture ajoutées",
                    "Max. Mis à jour","Appuyez pour sauter.","Balayez pour descendre.","Encore une fois taper pour sauter.","Balayez pour aller à gauche et à droite.","Balayez pour monter et descendre."
                    ,"Esquiver des obstacles.","Balayez seulement pendant son saut.","Article déjà possédé","Balayez vers le haut pour en voir plus."} }
        };
    }
}
