using System.ComponentModel.DataAnnotations;

namespace SolviNo.Models
{
    /// <summary>
    /// Bound by the SetDB post. [Required] also rejects empty strings, so the database password
    /// can't be blank. Admin name and both passwords must be 6 to 16 characters.
    /// </summary>
    public class InstallModel
    {
        /// <summary>
        /// 数据库服务器IP
        /// </summary>
        [Required]
        public string hostName { get; set; }

        /// <summary>
        /// 数据库登陆用户名
        /// </summary>
        [Required]
        public string hostUser { get; set; }

        /// <summary>
        /// 数据库登陆密码
        /// </summary>
        [Required]
        public string hostPwd { get; set; }

        /// <summary>
        /// 数据表前缀
        /// </summary>
        [Required]
        public string hostPrex { get; set; }

        /// <summary>
        /// 数据库名
        /// </summary>
        [Required]
        public string hostDbName { get; set; }

        /// <summary>
        /// 管理员名字
        /// </summary>
        [Required]
        [StringLength(16, MinimumLength = 6)]
        public string hostAdminName { get; set; }

        /// <summary>
        /// 管理员密码
        /// </summary>
        [Required]
        [StringLength(16, MinimumLength = 6)]
        public string hostAdminPwd { get; set; }

        /// <summary>
        /// 确认密码
        /// </summary>
        [Required]
        [StringLength(16, MinimumLength = 6)]
        public string hostAdminPwd2 { get; set; }
    }
}
