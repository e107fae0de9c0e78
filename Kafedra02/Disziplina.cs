/*
 * Describes one academic discipline record whose properties are all text except the integer key,
 * each carrying a display label that MVC forms and views use as its caption. The labels say which
 * generic extra fields hold the file name of the work programme, the teaching department, the
 * study level and the acquired competences.
 */
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Kafedra02
{
    public class Disziplina
    {
        /// <summary>
        /// Renders the key as a hidden form field and suppresses its value in display templates, so
        /// edit forms send the id back without showing it.
        /// </summary>
        [HiddenInput(DisplayValue = false)]
        [Display(Name = "Ключ записи")]
        public int DisziplinaID { get; set; }

        [Display(Name = "Название дисциплины")]
        public string Nazvanie { get; set; }

        [Display(Name = "Зачетные единицы")]
        public string ZachetEdin { get; set; }

        [Display(Name = "Курсовая работа")]
        public string KursRabota { get; set; }

        [Display(Name = "Контрольная работа")]
        public string KontRabota { get; set; }

        [Display(Name = "Форма получения оценки")]
        public string FormaOzenki { get; set; }
        [Display(Name = "Ссылка на рабочую  программу в папке Uploads/RabProg")]
        public string ObrzavProgramma { get; set; }
        [Display(Name = "Имя файла рабочей программы")]
        public string DDopPole01 { get; set; }
        [Display(Name = "Читает кафедра")]
        public string DDopPole02 { get; set; }
        [Display(Name = "Направление- Бакалавр или Магистр или Аспирант")]
        public string DDopPole03 { get; set; }
        /// <summary>
        /// Per the label, several competences share this one string, separated by semicolons
        /// without spaces, so any split should use ';' alone.
        /// </summary>
        [Display(Name = "Приобретаемые компетенции, записываются через точку с запятой без пробелов")]
        public string DDopPole04 { get; set; }
        [Display(Name = "Доп. поле 05")]
        public string DDopPole05 { get; set; }

        public virtual ICollection<Disziplina> Disziplinas { get; set; }
    }
}
