DROP TABLE IF EXISTS `{QN_PREIX}admin_role`;
CREATE TABLE `{QN_PREIX}admin_role` (
  `RoleCode` varchar(50) NOT NULL,
  `RoleName` varchar(50) NOT NULL,
  PRIMARY KEY (`RoleCode`)
) DEFAULT CHARSET=utf8;
INSERT INTO `{QN_PREIX}admin_role` VALUES ('SUPERMANAGER', '超级管理员');

DROP TABLE IF EXISTS `{QN_PREIX}admin_manager`;
CREATE TABLE `{QN_PREIX}admin_manager` (
  `Id` int NOT NULL AUTO_INCREMENT,
  `UserName` varchar(16) NOT NULL,
  `PassWord` char(32) NOT NULL,
  `RealName` varchar(50) NOT NULL,
  `Remark` varchar(255) NOT NULL,
  `RoleCode` varchar(50) NOT NULL,
  `AddTime` varchar(50) NOT NULL,
  `LastLoginTime` varchar(50) NOT NULL,
  `AddIp` varchar(50) NOT NULL,
  `LastLoginIp` varchar(50) NOT NULL,
  `IsLock` int NOT NULL DEFAULT 0,
  `LoginCount` int NOT NULL DEFAULT 0,
  PRIMARY KEY (`Id`)
) DEFAULT CHARSET=utf8;
