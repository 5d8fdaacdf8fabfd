/*
 * Application modules numbered 0 to 18, each labelled in Indonesian with an area (settings, master
 * data, reports, information, processes) and then the function.
 */
using System.ComponentModel.DataAnnotations;

namespace ClassLibrary.Entities.Models
{
    public enum ModuleEnum
    {
        /// <summary>
        /// Values are set explicitly, so moving a member does not renumber the others.
        /// </summary>
        [Display(Name = "Pengaturan - Aktivasi Aplikasi")]
        SETTING_ACTIVATION = 0,

        [Display(Name = "Pengaturan - Pengguna Dan Akses Aplikasi")]
        SETTING_USER_ACCESS = 1,

        [Display(Name = "Master Data - Yayasan / Lembaga")]
        MASTER_INSTITUTION = 2,

        [Display(Name = "Master Data - Jenjang Pendidikan")]
        MASTER_EDUCATIONAL_LEVEL = 3,

        [Display(Name = "Master Data - Sekolah")]
        MASTER_SCHOOL = 4,

        [Display(Name = "Master Data - Tahun Ajaran dan Rombongan Belajar (Kelas)")]
        MASTER_EDUCATION_YEAR_AND_CLASS_GROUP = 5,
        
        [Display(Name = "Master Data - Data Siswa")]
        MASTER_STUDENT = 6,

        [Display(Name = "Master Data - Data Siswa Import")]
        MASTER_STUDENT_IMPORT = 7,

        /// <summary>
        /// Has the MASTER_ prefix but carries a settings label, as value 9 does. The Display label,
        /// not the prefix, is the text shown.
        /// </summary>
        [Display(Name = "Pengaturan - Biaya Pendidikan")]
        MASTER_EDUCATION_COST_SETUP = 8,

        [Display(Name = "Pengaturan - Penempatan Siswa Ke Kelas dan Pindah Kelas")]
        MASTER_CLASS_GROUP_STUDENT_ASSIGNMENT_AND_CHANGE = 9,

        [Display(Name = "Laporan - Penerimaan Pembayaran")]
        REPORT_PAYMENT = 10,

        [Display(Name = "Laporan - Tunggakan Pembayaran / Lewat Jatuh Tempo")]
        REPORT_OVERDUE_BILL = 11,        

        /// <summary>
        /// Information modules take 12 to 15, between the reports at 10 to 11 and the processes at
        /// 16 to 18.
        /// </summary>
        [Display(Name = "Informasi - Tagihan dan Pembayaran")]
        INFORMATION_BILL_AND_PAYMENT = 12,

        [Display(Name = "Informasi - Riwayat Pembayaran")]
        INFORMATION_PAYMENT = 13,

        [Display(Name = "Informasi - Riwayat Pembatalan Pembayaran")]
        INFORMATION_PAYMENT_CANCELLATION = 14,

        [Display(Name = "Informasi - Siswa")]
        INFORMATION_STUDENT = 15,

        [Display(Name = "Proses - Pembayaran")]
        PROCESS_PAYMENT = 16,

        [Display(Name = "Proses - Pembatalan Pembayaran")]
        PROCESS_PAYMENT_CANCELLATION = 17,

        /// <summary>
        /// Highest value. The members run from 0 to 18 with no gaps.
        /// </summary>
        [Display(Name = "Proses - Registrasi Biaya Pilihan")]
        PROCESS_EDUCATION_COST_OPTIONAL = 18,

    }
}
